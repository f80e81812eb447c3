// Stand-in for Silverlight's Application: the plug-in's start and the XAML reader.
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        private static Application current;
        public static Application Current
        {
            get { return current; }
        }
        private UIElement rootVisual;
        public UIElement RootVisual
        {
            get { return rootVisual; }
            set { rootVisual = value; }
        }
        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public Application()
        {
            current = this;
        }

        public void Start()
        {
            // Startup and Loaded are raised only when Start is called, and with no null check, so
            // a missing handler throws; Silverlight raises Loaded for every element in the tree,
            // not only the root.
            Startup(this, new StartupEventArgs());
            ((FrameworkElement)RootVisual).OnLoaded();
        }

        public void Shutdown()
        {
            Exit(this, EventArgs.Empty);
        }

        internal bool Handle(Exception exception)
        {
            ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(exception);
            UnhandledException(this, e);
            return e.Handled;
        }

        // "/assembly;component/path" is the resource "path" in that assembly.
        public static Stream OpenResource(Uri uri)
        {
            string[] parts = uri.OriginalString.Split(';');
            return Assembly.Load(parts[0].Substring(1)).GetManifestResourceStream(parts[1].Substring("component/".Length));
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            // Unlike Silverlight's parser, attributes set only string or enum values and look up
            // events by handler name.
            Build(XElement.Load(OpenResource(resourceLocator)), component, component as FrameworkElement);
        }

        // Layout has no renderer here: it is passed over.
        private static void Build(XElement element, object target, FrameworkElement component)
        {
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                EventInfo handler = target.GetType().GetEvent(name);
                PropertyInfo property = target.GetType().GetProperty(name);
                if (name == "Name")
                {
                    component.names[attribute.Value] = target;
                }
                if (handler != null)
                {
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                }
                else if (property != null)
                {
                    property.SetValue(target, property.PropertyType.IsEnum ? Enum.Parse(property.PropertyType, attribute.Value) : attribute.Value);
                }
            }
            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                // Element types are matched only by simple name among this assembly's exported
                // types, and an unknown name throws. Property elements other than .Resources are
                // skipped.
                object item = name.Contains(".") ? null : Activator.CreateInstance(typeof(Application).Assembly.GetExportedTypes().First(type => type.Name == name));
                if (name.EndsWith(".Resources"))
                {
                    Build(child, target, component);
                }
                else if (item is FrameworkElement part)
                {
                    part.Parent = (FrameworkElement)target;
                    if (target is Panel panel)
                    {
                        panel.Children.Add(part);
                    }
                    else
                    {
                        ((ContentControl)target).Content = part;
                    }
                }
                if (item != null)
                {
                    Build(child, item, component);
                }
            }
        }
    }
}
