// A plain stand-in for Syncfusion's Silverlight docking manager: it draws no pane or header.
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class DockingManager : Panel
    {
        public static void SetHeader(UIElement element, string value)
        {
        }
    }
}
