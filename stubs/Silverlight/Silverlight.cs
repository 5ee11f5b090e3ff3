// A plain stand-in for the Silverlight runtime and plug-in, with only what DiagramBuilder uses: it
// lays nothing out and draws nothing; it keeps property values and raises events.
using System;
using System.Collections.Generic;
using System.Reflection;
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

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlXmlReader reader = new XamlXmlReader(component.GetType().Assembly.GetManifestResourceStream(resourceLocator.OriginalString));
            XamlObjectWriter writer = new XamlObjectWriter(reader.SchemaContext, new XamlObjectWriterSettings { RootObjectInstance = component });
            XamlServices.Transform(reader, writer);
            FrameworkElement root = component as FrameworkElement;
            if (root != null)
            {
                root.NameScope = writer.RootNameScope;
            }
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                object named = writer.RootNameScope.FindName(field.Name);
                if (named != null)
                {
                    field.SetValue(component, named);
                }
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
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                this.UnhandledException(this, e);
                if (!e.Handled)
                {
                    throw;
                }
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

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal INameScope NameScope;

        public object Tag { get; set; }

        public object FindName(string name)
        {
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

        public void BeginInvoke(Action action)
        {
            this.queue.Enqueue(action);
        }

        internal void Run()
        {
            while (this.queue.Count > 0)
            {
                this.queue.Dequeue()();
            }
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
        // Stands for the browser: the script goes to its error console, standard error.
        public void Eval(string code)
        {
            Console.Error.WriteLine(code);
        }
    }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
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

    public class Grid : Panel
    {
        private static Dictionary<UIElement, int> rows = new Dictionary<UIElement, int>();

        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();

        public static void SetRow(UIElement element, int value)
        {
            rows[element] = value;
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

    public class ComboBoxItem : ContentControl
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
            set
            {
                this.isChecked = value;
                (value == true ? this.Checked : this.Unchecked)(this, new RoutedEventArgs());
            }
        }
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
