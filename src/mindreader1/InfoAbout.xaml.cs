/*
 * Dialog opened by the main page's how-to button; OK sets DialogResult to true and Cancel to
 * false, and setting it closes the ChildWindow.
 */
using System.Windows;
using System.Windows.Controls;

namespace mindreader1
{
    public partial class InfoAbout : ChildWindow
    {
        public InfoAbout()
        {
            InitializeComponent();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
