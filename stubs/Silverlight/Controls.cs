// Stand-in for Silverlight's System.Windows.Controls.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;

namespace System.Windows.Controls
{
    public enum Orientation
    {
        Vertical,
        Horizontal
    }

    public class Panel : FrameworkElement
    {
        private List<UIElement> children = new List<UIElement>();
        public List<UIElement> Children
        {
            get { return children; }
        }
    }

    public class Canvas : Panel
    {
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
        private Orientation orientation;
        public Orientation Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }
    }

    public class TextBlock : FrameworkElement
    {
        private string text = "";
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
    }

    public class Image : FrameworkElement
    {
        private BitmapImage source;
        public BitmapImage Source
        {
            get { return source; }
            set { source = value; }
        }
    }

    public class ContentControl : FrameworkElement
    {
        private object content;
        public object Content
        {
            get { return content; }
            set { content = value; }
        }
    }

    public class UserControl : ContentControl
    {
    }

    public class ButtonBase : ContentControl
    {
        private bool isEnabled = true;
        public bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }
        public event RoutedEventHandler Click;

        // A mouse click: an error that no handler takes stops the application.
        public void OnClick()
        {
            try
            {
                if (IsEnabled)
                {
                    OnToggle();
                    if (Click != null)
                    {
                        Click(this, new RoutedEventArgs());
                    }
                }
            }
            catch (Exception exception)
            {
                if (!Application.Current.Handle(exception))
                {
                    throw;
                }
            }
        }

        protected virtual void OnToggle()
        {
        }
    }

    public class Button : ButtonBase
    {
    }

    public class RadioButton : ButtonBase
    {
        private bool? isChecked = false;
        public bool? IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        protected override void OnToggle()
        {
            // Unlike Silverlight, GroupName is ignored: every RadioButton in the parent panel is
            // unchecked, and a parent that is not a Panel throws. No Checked event is raised.
            foreach (RadioButton other in ((Panel)Parent).Children.OfType<RadioButton>())
            {
                other.IsChecked = false;
            }
            IsChecked = true;
        }
    }

    public class ChildWindow : ContentControl
    {
        private static ChildWindow openWindow;
        public static ChildWindow OpenWindow
        {
            get { return openWindow; }
        }
        private object title;
        public object Title
        {
            get { return title; }
            set { title = value; }
        }
        private bool? dialogResult;
        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                // Any window's DialogResult clears the single static open window; unlike
                // Silverlight, no Closed event is raised.
                dialogResult = value;
                openWindow = null;
            }
        }

        // Opens over the page until DialogResult closes it.
        public void Show()
        {
            openWindow = this;
        }
    }
}
