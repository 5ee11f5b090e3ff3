// A plain stand-in for the Silverlight runtime and plug-in, with what DiagramBuilder uses: it keeps
// property values and raises events, but lays nothing out and draws nothing.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Portable.Xaml;
using Portable.Xaml.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls")]

namespace System.Windows
{
    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }
        public object Resources { get; set; }

        /// <summary>
        /// Also sets each non-public instance field whose name matches a named XAML element; in
        /// Silverlight, LoadComponent leaves fields alone and the generated InitializeComponent
        /// fills them with FindName.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlXmlReader reader = new XamlXmlReader(component.GetType().Assembly.GetManifestResourceStream(resourceLocator.OriginalString));
            XamlObjectWriter writer = new XamlObjectWriter(reader.SchemaContext, new XamlObjectWriterSettings { RootObjectInstance = component });
            XamlServices.Transform(reader, writer);
            (component as FrameworkElement)?.NameScope = writer.RootNameScope;
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                object named = writer.RootNameScope.FindName(field.Name);
                if (named != null) field.SetValue(component, named);
            }
        }

        // The plug-in's part: starts the application.
        public void Start()
        {
            this.Startup(this, new StartupEventArgs());
        }

        // The plug-in's part: hands the application a piece of user input.
        public void Input(Action input)
        {
            try
            {
                input();
            }
            catch (Exception exception)
            {
                this.UnhandledException(this, new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception });
            }
            Deployment.Current.Dispatcher.Run();
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public struct Point
    {
        public double X, Y;
    }

    public class UIElement
    {
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonDown;
        public event EventHandler<MouseEventArgs> MouseMove;
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonUp;

        public Visibility Visibility { get; set; }
        public Transform RenderTransform { get; set; }

        // The plug-in's part: a drag with the left mouse button.
        public void Drag(Point from, Point to)
        {
            this.MouseLeftButtonDown(this, new MouseButtonEventArgs { Position = from });
            this.MouseMove(this, new MouseEventArgs { Position = to });
            this.MouseLeftButtonUp(this, new MouseButtonEventArgs { Position = to });
        }
    }

    public class FrameworkElement : UIElement
    {
        internal INameScope NameScope;

        public object Tag { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        public object FindName(string name)
        {
            // Only the root passed to LoadComponent gets a name scope here, so this throws on
            // other elements, where Silverlight searches their name scope.
            return this.NameScope.FindName(name);
        }
    }

    public class FontWeight
    {
    }

    public static class FontWeights
    {
        public static readonly FontWeight Normal = new FontWeight(), Bold = new FontWeight();
    }

    public class FontStyle
    {
    }

    public class TextDecorationCollection
    {
    }

    public static class TextDecorations
    {
        public static readonly TextDecorationCollection Underline = new TextDecorationCollection();
    }

    public static class FontStyles
    {
        public static readonly FontStyle Normal = new FontStyle(), Italic = new FontStyle();
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private Queue<Action> queue = new Queue<Action>();

        /// <summary>
        /// Queued actions run only when Input drains the queue, not by themselves as Silverlight's
        /// dispatcher runs them.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            this.queue.Enqueue(action);
        }

        internal void Run()
        {
            while (this.queue.Count > 0) this.queue.Dequeue()();
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // The browser's error console is standard error.
        public void Eval(string code)
        {
            // Writes the script to standard error instead of running it in the browser as
            // Silverlight does.
            Console.Error.WriteLine(code);
        }
    }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public FontFamily FontFamily { get; set; }
        public double FontSize { get; set; }
        public FontWeight FontWeight { get; set; }
        public FontStyle FontStyle { get; set; }
    }

    [ContentProperty("Content")]
    public class UserControl : Control
    {
        public UIElement Content { get; set; }
    }

    [ContentProperty("Content")]
    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    [ContentProperty("Children")]
    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
        public object Background { get; set; }
    }

    public class Canvas : Panel
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
        public TextDecorationCollection TextDecorations { get; set; }
    }

    public class Grid : Panel
    {
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();

        /// <summary>
        /// Empty in this stub: Silverlight stores the row as the Grid.Row attached property.
        /// </summary>
        public static void SetRow(UIElement element, int value)
        {
        }
    }

    public class RowDefinition
    {
        public string Height { get; set; }
    }

    [ContentProperty("Items")]
    public class ItemsControl : Control
    {
        public List<object> Items { get; } = new List<object>();
    }

    public class Selector : ItemsControl
    {
        private object selectedItem;

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public object SelectedItem
        {
            get { return this.selectedItem; }
            // Raises SelectionChanged on every set, even for the same item; Silverlight raises it
            // only when the selection changes.
            set
            {
                this.selectedItem = value;
                this.SelectionChanged(this, new SelectionChangedEventArgs());
            }
        }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }

    public class ComboBox : Selector
    {
    }

    public class ComboBoxItem : ListBoxItem
    {
    }

    public class ListBox : Selector
    {
    }

    public class ListBoxItem : ContentControl
    {
    }

    public class ButtonBase : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;

        // The plug-in's part: a click on the button.
        public void OnClick()
        {
            this.Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class Button : ButtonBase
    {
    }

    public class CheckBox : ButtonBase
    {
        private bool? isChecked = false;

        public event EventHandler<RoutedEventArgs> Checked;
        public event EventHandler<RoutedEventArgs> Unchecked;

        public bool? IsChecked
        {
            get { return this.isChecked; }
            // Raises Checked for true and Unchecked otherwise on every set; Silverlight raises
            // Indeterminate for null and nothing for an unchanged value.
            set
            {
                this.isChecked = value;
                (value == true ? this.Checked : this.Unchecked)(this, new RoutedEventArgs());
            }
        }
    }
}

namespace System.Windows.Input
{
    public class MouseEventArgs : RoutedEventArgs
    {
        internal Point Position;

        /// <summary>
        /// Ignores relativeTo and returns the raw point; Silverlight gives the position relative to
        /// that element.
        /// </summary>
        public Point GetPosition(UIElement relativeTo)
        {
            return this.Position;
        }
    }

    public class MouseButtonEventArgs : MouseEventArgs
    {
    }
}

namespace System.Windows.Media
{
    public class Transform
    {
    }

    public class CompositeTransform : Transform
    {
        public double ScaleX { get; set; } = 1;
        public double ScaleY { get; set; } = 1;
        public double TranslateX { get; set; }
        public double TranslateY { get; set; }
    }

    public class FontFamily
    {
        public FontFamily(string familyName)
        {
            this.Source = familyName;
        }

        public string Source { get; set; }
    }

    public class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; set; }
    }

    public struct Color
    {
        public byte A, R, G, B;
    }

    public static class Colors
    {
        public static readonly Color Gray = new Color { A = 255, R = 128, G = 128, B = 128 };
    }
}

namespace System.Windows.Shapes
{
    public class Line : FrameworkElement
    {
        public double X1 { get; set; }
        public double Y1 { get; set; }
        public double X2 { get; set; }
        public double Y2 { get; set; }
        public Brush Stroke { get; set; }
    }
}

namespace System.Windows.Ink
{
    public class StrokeCollection
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}
