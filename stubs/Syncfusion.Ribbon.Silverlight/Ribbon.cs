// A plain stand-in for Syncfusion's Silverlight ribbon: it draws nothing.
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class Ribbon : ItemsControl
    {
    }

    public class RibbonTab : ItemsControl
    {
        public string Caption { get; set; }
    }

    public class RibbonBar : ItemsControl
    {
        public string Header { get; set; }
    }

    public class RibbonComboBox : ComboBox
    {
    }

    public class RibbonItem : Button
    {
    }

    public class RibbonCheckBox : CheckBox
    {
    }
}
