// Stand-in for Silverlight's System.Windows, its dispatcher and its browser bridge.
using System.Collections.Generic;
using System.Windows.Threading;

namespace System.Windows
{
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class StartupEventArgs : EventArgs
    {
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        private Exception exceptionObject;
        public Exception ExceptionObject
        {
            get { return exceptionObject; }
        }
        private bool handled;
        public bool Handled
        {
            get { return handled; }
            set { handled = value; }
        }

        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            this.exceptionObject = exceptionObject;
        }
    }

    public class Deployment
    {
        private static Deployment current = new Deployment();
        public static Deployment Current
        {
            get { return current; }
        }
        private Dispatcher dispatcher = new Dispatcher();
        public Dispatcher Dispatcher
        {
            get { return dispatcher; }
        }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> names = new Dictionary<string, object>();
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private FrameworkElement parent;
        public FrameworkElement Parent
        {
            get { return parent; }
            internal set { parent = value; }
        }
        public event RoutedEventHandler Loaded;

        /// <summary>
        /// Only names that LoadComponent recorded for this element are found.
        /// </summary>
        public object FindName(string name)
        {
            object found;
            names.TryGetValue(name, out found);
            return found;
        }

        /// <summary>
        /// Loaded is raised with no null check, so an element without a Loaded handler throws here,
        /// which Silverlight does not do.
        /// </summary>
        internal void OnLoaded()
        {
            Loaded(this, new RoutedEventArgs());
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        // No message loop here: the action runs at once.
        public void BeginInvoke(Action action)
        {
            action();
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        private static HtmlWindow window = new HtmlWindow();
        public static HtmlWindow Window
        {
            get { return window; }
        }
    }

    public class HtmlWindow
    {
        // No browser here: the script goes to standard error.
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
