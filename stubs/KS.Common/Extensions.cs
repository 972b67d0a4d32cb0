// Stand-in for the outside library KS.Common (not available from any package registry):
// extension methods, written from their callers.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace KS.Common
{
    public static class Extensions
    {
        private static readonly Random m_Random = new Random();

        public static bool IsNullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        public static bool IsNullOrEmpty<T>(this ICollection<T> list)
        {
            return list == null || list.Count == 0;
        }

        /// <summary>
        /// A date counts as defined once it holds something other than the default value.
        /// </summary>
        public static bool IsDefined(this DateTime date)
        {
            return date != DateTime.MinValue && date != DateTime.MaxValue;
        }

        public static void Shuffle<T>(this IList<T> list)
        {
            lock (m_Random)
            {
                for (int i = list.Count - 1; i > 0; i--)
                {
                    int j = m_Random.Next(i + 1);
                    T item = list[i];
                    list[i] = list[j];
                    list[j] = item;
                }
            }
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
                action(item);
        }

        /// <summary>
        /// Runs the action on the control's thread and waits for it. Nothing happens once the
        /// control is disposed or has no handle, also when it goes away before its thread gets
        /// to the action.
        /// </summary>
        public static void SafeInvoke<T>(this T control, Action<T> action) where T : Control
        {
            if (control == null || control.IsDisposed || control.Disposing || !control.IsHandleCreated) return;
            Action run = () =>
            {
                if (!control.IsDisposed && !control.Disposing) action(control);
            };
            try
            {
                if (control.InvokeRequired)
                    control.Invoke(run);
                else
                    run();
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) when (control.IsDisposed || !control.IsHandleCreated) { }
        }
    }
}
