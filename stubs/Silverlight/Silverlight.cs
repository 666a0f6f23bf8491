// A plain stand-in for the Silverlight runtime, the browser plug-in that hosts the application.
// The plug-in can't be had here, so this holds only the members that the application calls,
// plus the Raise* and RunQueued members through which the host (stubs/SilverlightHost) plays the
// plug-in's part. LoadComponent reads a XAML resource and builds its controls: x:Name for FindName,
// string properties such as Content and Text, and events such as Click joined to the component's
// method of that name; layout attributes and property elements are passed over.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            object found;
            return names.TryGetValue(name, out found) ? found : null;
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Application
    {
        static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        public void RaiseStartup()
        {
            Startup?.Invoke(this, new StartupEventArgs());
        }

        public void RaiseExit()
        {
            Exit?.Invoke(this, EventArgs.Empty);
        }

        public ApplicationUnhandledExceptionEventArgs RaiseUnhandledException(Exception exception)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(exception, false);
            UnhandledException?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Builds the controls of the XAML resource that resourceLocator names
        /// ("/Assembly;component/File.xaml") from the component's assembly.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString;
            string resource = path.Substring(path.IndexOf(";component/") + ";component/".Length).Replace('/', '.');
            using (Stream stream = component.GetType().Assembly.GetManifestResourceStream(resource))
            {
                var names = (component as FrameworkElement)?.names ?? new Dictionary<string, object>();
                Build(component, XElement.Load(stream), component, names);
            }
        }

        static void Build(object target, XElement element, object component, Dictionary<string, object> names)
        {
            foreach (XAttribute attribute in element.Attributes())
            {
                if (attribute.Name == Xaml + "Name")
                {
                    names[attribute.Value] = target;
                }
                else if (attribute.Name.Namespace == XNamespace.None)
                {
                    EventInfo targetEvent = target.GetType().GetEvent(attribute.Name.LocalName);
                    PropertyInfo targetProperty = target.GetType().GetProperty(attribute.Name.LocalName);
                    if (targetEvent != null)
                    {
                        targetEvent.AddEventHandler(target, Delegate.CreateDelegate(targetEvent.EventHandlerType, component, attribute.Value));
                    }
                    else if (targetProperty != null && targetProperty.CanWrite && targetProperty.PropertyType.IsAssignableFrom(typeof(string)))
                    {
                        targetProperty.SetValue(target, attribute.Value);
                    }
                }
            }
            foreach (XElement child in element.Elements())
            {
                if (!child.Name.LocalName.Contains("."))
                {
                    Type type = typeof(Application).Assembly.GetType("System.Windows.Controls." + child.Name.LocalName, true);
                    Build(Activator.CreateInstance(type), child, component, names);
                }
            }
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        readonly Queue<Action> queued = new Queue<Action>();

        public void BeginInvoke(Action a)
        {
            queued.Enqueue(a);
        }

        public void RunQueued()
        {
            while (queued.Count > 0)
            {
                queued.Dequeue()();
            }
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
    }

    public class Grid : FrameworkElement
    {
    }

    public class StackPanel : FrameworkElement
    {
    }

    public class Button : FrameworkElement
    {
        public object Content { get; set; }
        public event RoutedEventHandler Click;

        public void RaiseClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class TextBox : FrameworkElement
    {
        public string Text { get; set; } = string.Empty;
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = string.Empty;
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
        /// <summary>
        /// There is no browser to run the script: it is written to standard error, where a browser
        /// shows a script error.
        /// </summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
