/*
 * Static entry point and shared helpers for the application. Main registers global exception
 * handlers, creates the main form, stores it in fMainForm and runs the message loop. The Brain and
 * BrainControl properties reach through that stored form, so they work only after Main has
 * assigned it. The message box helpers and ShowError all use DialogTitle as their caption.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TheBrain.KSNeuronLib;
using KS.ErrorHandler;

namespace TheBrain
{
    /// <summary>
    /// Program - application entry point and common helpers
    /// </summary>
    internal static class Program
    {
        public static string DialogTitle = "Your Personal Brain";
        public static frmMain fMainForm = null;

        /// <summary>
        /// Reads and writes both go through fMainForm, so using this before Main creates the form
        /// throws a NullReferenceException.
        /// </summary>
        public static Brain Brain
        {
            get { return fMainForm.ucNetwork1.Brain; }
            set { fMainForm.ucNetwork1.Brain = value; }
        }

        public static BrainControl BrainControl
        {
            get { return fMainForm.ucNetwork1.brainControl1; }
        }

        public static void CursorWait()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public static void CursorDefault()
        {
            Cursor.Current = Cursors.Default;
        }

        public static void ErrMsgBox(String S)
        {
            MessageBox.Show(S, DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static DialogResult ErrMsgBoxAbort(String S)
        {
            return MessageBox.Show(S, DialogTitle, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Exclamation);
        }

        public static void InfoMsgBox(String S)
        {
            MessageBox.Show(S, DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static DialogResult QuestionMsgBox(String S)
        {
            return MessageBox.Show(S, DialogTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public static void OpenURL(String strURL)
        {
            // An empty string skips the launch entirely, and any failure from Process.Start is
            // shown in a box instead of propagating.
            if (strURL != "")
            {
                try
                {
                    Process.Start(strURL);
                }
                catch (Exception ex)
                {
                    ErrMsgBox(ex.Message);
                }
            }
        }

        public static bool IsFontInstalled(String fontName)
        {
            // GDI+ substitutes a fallback family when the requested one is missing, so a
            // mismatched Name, compared ignoring case, means the font is not installed.
            using (Font testFont = new Font(fontName, 8f))
            {
                return fontName.Equals(testFont.Name, StringComparison.InvariantCultureIgnoreCase);
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // With a debugger attached, unhandled exceptions are left to the debugger rather than
            // routed to ShowError.
            if (!Debugger.IsAttached)
            {
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            }

            // fMainForm is set before Show, so the Brain property works once the form exists.
            fMainForm = new frmMain();
            fMainForm.Show();
            fMainForm.Update();
            Application.Run(fMainForm);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ShowError(e.ExceptionObject.ToString());
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ShowError(e.Exception.ToString());
        }

        private static void ShowError(String strError)
        {
            GlobalErrorHandlerForm errorForm = new GlobalErrorHandlerForm();
            // The report starts with the title and product version, then a blank line, then the
            // exception text.
            errorForm.ErrorMessage = DialogTitle + " - " + Application.ProductVersion + "\r\n\r\n" + strError;
            errorForm.ShowDialog(fMainForm);
            // A form shown with ShowDialog is not disposed on close, so it is released here.
            errorForm.Dispose();
        }
    }
}
