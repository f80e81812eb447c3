// Stand-in for the Silverlight plug-in: draws the page as text and clicks the labels typed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Host
{
    public class Program
    {
        private static Dictionary<string, ButtonBase> buttons = new Dictionary<string, ButtonBase>();

        public static void Main()
        {
            Application app = new mindreader1.App();
            app.Start();
            Show(app);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (buttons.ContainsKey(line))
                {
                    buttons[line].OnClick();
                    Show(app);
                }
                else
                {
                    Console.WriteLine("Nothing on screen is labelled \"" + line + "\".\n");
                }
            }
            app.Shutdown();
        }

        // An open child window covers the page and takes the clicks.
        private static void Show(Application app)
        {
            buttons.Clear();
            Console.WriteLine(string.Join("\n", Draw(ChildWindow.OpenWindow ?? app.RootVisual)) + "\n");
        }

        private static List<string> Draw(UIElement element)
        {
            List<string> lines = new List<string>();
            if (element is TextBlock text)
            {
                lines.Add(text.Text);
            }
            else if (element is Image image)
            {
                // A card shows as its picture's number.
                Uri picture = image.Source?.UriSource;
                lines.Add(picture == null ? "" : Application.OpenResource(picture) == null ? "(no picture)" : Path.GetFileNameWithoutExtension(picture.OriginalString));
            }
            else if (element is ButtonBase button)
            {
                buttons[button.Content.ToString()] = button;
                lines.Add(button is RadioButton radio ? (radio.IsChecked == true ? "(x) " : "( ) ") + radio.Content + (radio.IsEnabled ? "" : " (disabled)") : "[" + button.Content + "]");
            }
            else if (element is StackPanel stack && stack.Orientation == Orientation.Horizontal)
            {
                List<List<string>> columns = stack.Children.Select(Draw).ToList();
                for (int row = 0; row < columns.Max(column => column.Count); row++)
                {
                    lines.Add(string.Join("  ", columns.Select(column => (row < column.Count ? column[row] : "").PadRight(column.Max(cell => cell.Length)))).TrimEnd());
                }
            }
            else if (element is Panel panel)
            {
                lines.AddRange(panel.Children.SelectMany(Draw));
            }
            else if (element is ContentControl control)
            {
                if (control is ChildWindow window)
                {
                    lines.Add(window.Title.ToString());
                }
                lines.AddRange(Draw((UIElement)control.Content));
            }
            return lines;
        }
    }
}
