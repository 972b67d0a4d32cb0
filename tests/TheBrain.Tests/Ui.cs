using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TheBrain.KSNeuronLib;
using TheBrain.Network;
using TheBrain.Properties;

namespace TheBrain.Tests
{
    /// <summary>
    /// Starts the main form as Program.Main does and helps driving it.
    /// </summary>
    internal static class Ui
    {
        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(string name);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);

        [DllImport("libX11.so.6")]
        private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, ref IntPtr data, int count);

        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Makes the form the active window as a window manager would; Xvfb runs without one.
        /// </summary>
        public static void Activate(Form form)
        {
            IntPtr display = XOpenDisplay(null);
            IntPtr window = form.Handle;
            // 33 is the X atom WINDOW; 0 replaces the property.
            XChangeProperty(display, XDefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", false), (IntPtr)33, 32, 0, ref window, 1);
            XCloseDisplay(display);
            WaitFor(() => Form.ActiveForm == form, 2000);
        }

        /// <summary>
        /// Points Mono's settings provider at this run's configuration file, the program's own
        /// App.config, as the program's entry assembly does; the test domain has no entry
        /// assembly. The user settings file lies beside it, not in the profile where test runs
        /// of other builds left theirs. Called before anything reads the settings; returns that
        /// file.
        /// </summary>
        public static string UseTheProgramsConfiguration()
        {
            var provider = Settings.Default.Providers["LocalFileSettingsProvider"];
            object files = provider.GetType().GetField("impl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(provider);
            files.GetType().GetMethod("CreateExeMap", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(files, null);
            var map = (ExeConfigurationFileMap)files.GetType().GetField("exeMapCurrent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(files);
            map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            map.LocalUserConfigFilename = Path.Combine(Path.GetDirectoryName(map.ExeConfigFilename), "user.config");
            return map.LocalUserConfigFilename;
        }

        public static frmMain StartMainForm()
        {
            UseTheProgramsConfiguration();
            globals.AutoFireFactor = 1.0;
            // ucNetwork's static guard stays set when a form is closed while its update waits;
            // in the program that only happens on exit, here the next test starts a new form.
            typeof(ucNetwork).GetField("m_InGuiUpdate", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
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
        /// Raises a mouse event such as "OnMouseMove" on the control at that point.
        /// </summary>
        public static void Mouse(Control control, string method, int x, int y)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>
        /// Pumps messages until the condition holds; false after the timeout.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 30000)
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
            return HandleModal(box => box.DialogResult = answer, action);
        }

        /// <summary>
        /// Hands every modal form that opens while the action runs to the handler, which must
        /// close it, and counts them.
        /// </summary>
        public static int HandleModal(Action<Form> handler, Action action)
        {
            int count = 0;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        count++;
                        handler(modal);
                    }
                };
                timer.Start();
                action();
            }
            return count;
        }
    }
}
