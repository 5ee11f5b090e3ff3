// What Silverlight's build writes for each XAML page; LoadComponent fills the fields.
using System;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;

namespace Quarato.XMS.Silverlight.DiagramBuilder
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/DiagramBuilder;component/App.xaml", UriKind.Relative));
        }
    }

    public partial class MainPage
    {
        internal RibbonComboBox ribbonComboBoxFontFamily;
        internal RibbonComboBox ribbonComboBoxFontSize;
        internal ContentControl DiagramArea;
        internal Canvas diagramCanvas;
        internal Canvas gridCanvas;
        internal Canvas rulersCanvas;
        internal ListBox listBoxSymbolPalette;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/DiagramBuilder;component/MainPage.xaml", UriKind.Relative));
        }
    }
}
