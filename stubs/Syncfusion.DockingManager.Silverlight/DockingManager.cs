// A plain stand-in for Syncfusion's Silverlight docking manager: a panel that keeps each pane's
// header; it lays nothing out and draws nothing.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class DockingManager : Panel
    {
        private static Dictionary<UIElement, string> headers = new Dictionary<UIElement, string>();

        public static void SetHeader(UIElement element, string value)
        {
            headers[element] = value;
        }
    }
}
