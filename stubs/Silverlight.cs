// Stand-in for the Silverlight 3 runtime: the members that src/ calls.
namespace System.Windows
{
    using System.Linq;
    using System.Reflection;
    using System.Windows.Controls;
    using System.Xml.Linq;

    public enum WindowState
    {
        Normal, Minimized
    }

    public class StartupEventArgs
    {
    }

    public class RoutedEventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs
    {
        public Exception ExceptionObject;
        public bool Handled;
    }

    public class SilverlightHost
    {
        public Content Content = new();
    }

    public class Content
    {
        public double ActualHeight;
        public EventHandler Resized;
    }

    public class Dispatcher
    {
        /// <summary>
        /// Runs the action at once on the caller's thread, unlike Silverlight, which queues it to
        /// run later on the UI thread.
        /// </summary>
        public void BeginInvoke(Action action) => action();
    }

    public class Deployment
    {
        public static Deployment Current = new();
        public Dispatcher Dispatcher = new();
    }

    public class Application
    {
        public static Application Current;
        public SilverlightHost Host = new();
        public UserControl RootVisual;
        public EventHandler<StartupEventArgs> Startup;
        public EventHandler Exit;
        public EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public Application() => Application.Current = this;

        /// <summary>
        /// Unlike Silverlight, which sets every property written in the XAML, this one gives a
        /// meaning to only two kinds of attribute. An attribute that matches a field is bound as a
        /// handler to the method its value names. A Name attribute stores the element in the
        /// component's private field of that name.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var name = resourceLocator.OriginalString.TrimStart('/').Replace(";component/", ".");
            Application.Load(component, component, XElement.Load(component.GetType().Assembly.GetManifestResourceStream(name)));
        }

        static void Load(object component, object element, XElement xaml)
        {
            foreach (var attribute in xaml.Attributes())
            {
                var handler = element.GetType().GetField(attribute.Name.LocalName);
                handler?.SetValue(element, Delegate.CreateDelegate(handler.FieldType, component, attribute.Value));
                if (attribute.Name.LocalName == "Name")
                {
                    component.GetType().GetField(attribute.Value, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(component, element);
                }
            }

            // Property elements are skipped.
            foreach (var childXaml in xaml.Elements().Where(e => !e.Name.LocalName.Contains('.')))
            {
                var child = Activator.CreateInstance(Type.GetType("System.Windows.Controls." + childXaml.Name.LocalName));
                (element as Popup)?.Child = child;
                Application.Load(component, child, childXaml);
            }
        }
    }
}

namespace System.Windows.Controls
{
    using System.Collections;
    using System.Linq;

    public class SelectionChangedEventArgs
    {
    }

    public class UserControl
    {
        public EventHandler<RoutedEventArgs> Loaded;
    }

    public class StackPanel
    {
    }

    public class Popup
    {
        // The last opened is drawn on top.
        internal static Popup[] Opened = { };
        public object Child;
        public double VerticalOffset;

        /// <summary>
        /// This property has only a setter, unlike Silverlight's, which can also be read.
        /// </summary>
        public bool IsOpen
        {
            set => Popup.Opened = value ? Popup.Opened.Append(this).Distinct().ToArray() : Popup.Opened.Where(p => p != this).ToArray();
        }
    }

    public class ListBox
    {
        public IEnumerable ItemsSource;
        public EventHandler<SelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Raises SelectionChanged on every set, even when the value is unchanged or is not one of
        /// the items.
        /// </summary>
        public object SelectedItem
        {
            get;
            set
            {
                field = value;
                this.SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }
    }
}

namespace System.Windows.Browser
{
    public class HtmlWindow
    {
        /// <summary>
        /// Prints the script instead of running it in the browser as Silverlight does.
        /// </summary>
        public void Eval(string code) => Console.WriteLine("script: " + code);
    }

    public static class HtmlPage
    {
        public static HtmlWindow Window = new();
    }
}
