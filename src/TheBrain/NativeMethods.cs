/*
 * Keeps Windows from sleeping, or from blanking the screen, while the brain is running, using
 * SetThreadExecutionState from kernel32. SetPowerOptions builds the flags from the two
 * BrainSettings switches and the state of Program.fMainForm and Program.Brain. It calls Windows
 * only when the flags differ from the last ones sent. ResetPowerOptions sends only EsContinuous
 * and records that value. The two methods share m_LastPowerOptions, and because the execution
 * state belongs to the calling thread, that cache matches Windows only when every call comes from
 * one thread.
 */
using System;
using System.Runtime.InteropServices;

namespace TheBrain
{
    internal static class NativeMethods
    {
        /// <summary>
        /// Starts at 0, and every value sent includes EsContinuous, so the first SetPowerOptions
        /// call always reaches Windows.
        /// </summary>
        private static uint m_LastPowerOptions;

#pragma warning disable S1144 // Unused private types or members should be removed
#pragma warning disable IDE0052 // Remove unread private members
        [Flags]
        private enum ExecutionState : uint {
            EsAwaymodeRequired = 0x00000040,
            EsContinuous = 0x80000000,
            EsDisplayRequired = 0x00000002,
            EsSystemRequired = 0x00000001
        }
#pragma warning restore IDE0052 // Remove unread private members
#pragma warning restore S1144 // Unused private types or members should be removed

        /// <summary>
        /// The previous state that the function returns is ignored.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern ExecutionState SetThreadExecutionState(
           ExecutionState esFlags);


        public static void SetPowerOptions()
        {
            uint ep = (uint)ExecutionState.EsContinuous; // To maintain state, this flag must be used with one of the other EXECUTION_STATE values. https://msdn.microsoft.com/en-us/library/windows/desktop/aa373208(v=vs.85).aspx

            bool brain_running = false;
            bool app_active = false;

            // While the main form is missing or being disposed, both stay false, and only
            // EsContinuous is sent, which clears any earlier requirement.
            if (Program.fMainForm != null && !Program.fMainForm.IsDisposed && !Program.fMainForm.Disposing) {
                app_active = Program.fMainForm.IsActivated;
                brain_running = Program.Brain != null && Program.Brain.IsRunning;
            }

            if (BrainSettings.DisableSystemSleep) {
                if (brain_running) {
                    ep |= (uint)ExecutionState.EsSystemRequired;
                }
            }

            // Example: both settings on, brain running, form not active gives 0x80000001, so the
            // system stays awake but the display may turn off.
            if (BrainSettings.DisableSystemScreensaver) {
                if (app_active) {
                    if (brain_running) {
                        ep |= (uint)ExecutionState.EsDisplayRequired;
                    }
                }
            }

            if (ep == m_LastPowerOptions)
                return; // no change

            m_LastPowerOptions = ep;

            try {
                SetThreadExecutionState((ExecutionState)ep);
            } catch (Exception x) {
                Console.WriteLine(x.Message);
            }
        }

        /// <summary>
        /// Sends Windows only the bare EsContinuous flag.
        /// </summary>
        public static void ResetPowerOptions()
        {
            try {
                // Clears every requirement set by SetPowerOptions so Windows can sleep and blank
                // the screen again. The next SetPowerOptions then reaches Windows again.
                m_LastPowerOptions = (uint)ExecutionState.EsContinuous;
                SetThreadExecutionState(ExecutionState.EsContinuous);
            } catch (Exception x) {
                Console.WriteLine(x.Message);
            }
        }
    }
}
