using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using TheBrain.KSNeuronLib;

namespace TheBrain.Tests
{
    /// <summary>
    /// Starts the main form as Program.Main does and helps driving it.
    /// </summary>
    internal static class Ui
    {
        public static frmMain StartMainForm()
        {
            globals.AutoFireFactor = 1.0;
            Program.fMainForm = new frmMain();
            Program.fMainForm.Show();
            Program.fMainForm.Update();
            Application.DoEvents();
            return Program.fMainForm;
        }

        /// <summary>
        /// The control of that name inside the parent, at any depth.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        /// <summary>
        /// The main menu's item of that name, at any depth.
        /// </summary>
        public static ToolStripMenuItem MenuItem(Form form, string name)
        {
            var items = form.Controls.OfType<MenuStrip>().First().Items.OfType<ToolStripMenuItem>().ToList();
            for (int i = 0; i < items.Count; i++)
                items.AddRange(items[i].DropDownItems.OfType<ToolStripMenuItem>());
            return items.First(item => item.Name == name);
        }

        /// <summary>
        /// Pumps messages until the condition holds; false after the timeout.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>
        /// Answers every modal message box that opens while the action runs and counts them.
        /// </summary>
        public static int AnswerDialogs(DialogResult answer, Action action)
        {
            int count = 0;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        count++;
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return count;
        }
    }
}
