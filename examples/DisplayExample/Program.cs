using System;
using System.Drawing;
using System.Windows.Forms;
using TheBrain.Controls;

namespace DisplayExample
{
    /// <summary>
    /// Shows a text, given as the first argument, scrolling on the LED display. Enter stops and
    /// starts it, Ctrl+F changes the LED shape and Delete clears the text.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "LED Display", ClientSize = new Size(640, 120), BackColor = Color.Black };
            var display = new Display
            {
                Location = new Point(10, 10),
                LedSize = new Size(4, 4),
                ForeColor = Color.Orange,
                LedSpeed = 60,
                Text = args.Length > 0 ? args[0] : "What fires together, wires together"
            };
            display.Width = 620;
            display.Runner = true;
            form.Controls.Add(display);
            form.Shown += (sender, e) => display.Focus();
            Application.Run(form);
        }
    }
}
