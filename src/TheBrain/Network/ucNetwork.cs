/*
 * Hosts the network page: it creates, loads, saves and runs a Brain, and mirrors its progress into
 * status labels, the neuron matrix view and a word cloud. A brain enters through Build, Open or
 * the Brain property; each path calls SetupBrainEvents, so the RunStarted, IterationFinished and
 * RunStopped handlers drive the UI from then on. In threaded mode Run starts the brain and those
 * events do the work. IterationFinished builds a word list from the most excited neurons and hands
 * it to UpdateWordField. That method fills the tab cloud or a fullscreen dialog it opens after
 * enough updates. A one-second timer computes iterations per second and the total run time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Gma.CodeCloud.Controls.TextAnalyses.Processing;
using TheBrain.KSNeuronLib;
using KS.Common;
using TheBrain.Properties;

namespace TheBrain.Network
{
    public partial class ucNetwork : UserControl
    {
        /// <summary>
        /// The brain being shown and run; null until one is built, loaded or assigned. Most
        /// handlers return early or do nothing while it is null.
        /// </summary>
        private Brain m_Brain;
        /// <summary>
        /// When true, IterationFinished rebuilds the word list every iteration instead of waiting
        /// for the update interval. It then pauses after each word-cloud change.
        /// </summary>
        private bool m_SingleStepMode;

        /// <summary>
        /// Seconds of word-cloud activity before the fullscreen dialog opens; 0 or less turns the
        /// fullscreen switch off.
        /// </summary>
        private int m_FullscreenAfterSeconds = 60;
        /// <summary>
        /// The fullscreen word-cloud dialog; null while none is open, and disposed and cleared once
        /// it is found hidden.
        /// </summary>
        internal frmFullscreenWordCloud DlgFullscreenWordCloud;

        /// <summary>
        /// Connection count right after InitBrain, used to show how many connections were added
        /// since. It is 0 after loading or assigning a brain, which hides that difference.
        /// </summary>
        private int m_InitialConnections;
        /// <summary>
        /// Stop request for the synchronous run loop only; the threaded path cancels through
        /// Brain.Cancel instead.
        /// </summary>
        private bool m_Cancel;
        /// <summary>
        /// True while RunSynchron's loop is active; used as the running state when threaded running
        /// is off.
        /// </summary>
        private bool m_Running;
        /// <summary>
        /// Copy of tabMain.SelectedIndex kept by the tab-change handler. IterationFinished reads
        /// this field, not the control, when deciding whether to build a word list.
        /// </summary>
        private int m_SelectedTabIndex;
        /// <summary>
        /// Dirty flag behind NeedsSave. Set when a run starts or by SetModified, cleared after a
        /// successful save or after opening a file.
        /// </summary>
        private bool m_WasRun;
        /// <summary>
        /// Minimum seconds between word-cloud rebuilds. Also the length of the single-step pause
        /// after each cloud change.
        /// </summary>
        private int m_WordcloudUpdateSeconds = 4;
        /// <summary>
        /// A word list with fewer entries than this is not shown.
        /// </summary>
        private int m_MinWordsToDisplay = 2;
        /// <summary>
        /// Static, so one flag is shared by every instance. While an IterationFinished UI update is
        /// still pending, later iterations skip the UI work instead of queuing more.
        /// </summary>
        private static bool m_InGuiUpdate;
        private DateTime m_LastAutosaveDateTime = DateTime.Now;
        /// <summary>
        /// Running total counted by UpdateWordField toward FullscreenAfterSeconds; reset when the
        /// dialog opens, when a run starts or when the threshold changes.
        /// </summary>
        public int m_TimerFullScreenSeconds;
        /// <summary>
        /// 0 or less disables autosave during runs.
        /// </summary>
        private int m_AutosaveAfterMinutes = 30;
        /// <summary>
        /// Path of the file last loaded or saved; empty means the brain has no file yet, which also
        /// disables autosave.
        /// </summary>
        private string m_LastFilename = "";
        /// <summary>
        /// Re-entrancy guard for the timer's run-time update.
        /// </summary>
        private bool m_UpdatingTimerFlag = false;
        /// <summary>
        /// Iteration count seen at the previous tick; 0 means no reference point yet, so the first
        /// tick of a run computes no rate.
        /// </summary>
        private long m_LastTimerIterations = 0;
        /// <summary>
        /// Latest iteration number, copied from the brain on each IterationFinished so the timer
        /// does not read the brain itself.
        /// </summary>
        private long m_CurrentIterations = 0;
        private double m_IterationsPerSecond = 0;
        [NonSerialized] private List<string> m_WordCloudExcludedWords;
        /// <summary>
        /// Time of the last word-cloud update; compared against m_WordcloudUpdateSeconds.
        /// </summary>
        private DateTime m_LastWordField = DateTime.MinValue;
        /// <summary>
        /// Most excited neuron from the last word list. Shown in the neuron monitor when the tab
        /// cloud updates. While it is null, the word list is rebuilt without waiting for the
        /// interval.
        /// </summary>
        private Neuron m_TopNeuron = null;
        /// <summary>
        /// XOR of the hash codes of the keys in the current word list. Because XOR ignores order,
        /// the same set of words gives the same value, and the redraw is skipped.
        /// </summary>
        private int m_WordsHashThisIteration = 0;
        private int m_WordsHashLastIteration = 0;
        /// <summary>
        /// DateTime.MinValue until the first run starts; the timer shows no run time before then.
        /// </summary>
        private DateTime m_RunStartedTime = DateTime.MinValue;
        /// <summary>
        /// Chooses Brain.Run with events (true) over the blocking RunSynchron loop (false).
        /// </summary>
        private bool m_ThreadedRunning = true;


        public ucNetwork()
        {
            InitializeComponent();

            // The designer sets the same null; the view has nothing to draw until a brain is built
            // or loaded.
            brainControl1.brain = null;
            txtNeurons.Value = 32768;
            cloudControl1.MouseDown += cloudControl1_MouseDown;
            brainControl1.MouseDown += brainControl1_MouseDown;
            // Reads font sizes, fullscreen delay, autosave interval, cloud interval, minimum words
            // and single-step mode from BrainSettings.
            ApplySettings();

            tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;

            // The order of these entries must match the index cases in SelectedAutoFireFactor and
            // SetAutofireFactor.
            cboAutoFire.Items.Add("OFF");
            cboAutoFire.Items.Add("normal");
            cboAutoFire.Items.Add("low");
            cboAutoFire.Items.Add("high");
            cboAutoFire.Items.Add("very low");
            cboAutoFire.Items.Add("very high");
            cboAutoFire.Items.Add("extremely low");
            cboAutoFire.Items.Add("extremely high");
            // Set before the change handler is attached, so this selection does not write
            // globals.AutoFireFactor.
            cboAutoFire.SelectedIndex = 1;
            cboAutoFire.SelectedIndexChanged += cboAutoFire_SelectedIndexChanged;

            // The global factor starts at 2.0, separate from the combo's "normal" (1.0). It stays
            // there until the selection changes.
            globals.AutoFireFactor = 2.0;
            globals.GlobalThreshold = 3.0f;

            lblHook.Text = "What fires together, wires together";
            this.cloudControl1.BackColor = Color.FromArgb(253, 246, 227);
        }

        /// <summary>
        /// Assigning a non-null brain wires it into the view, subscribes its events and refreshes
        /// the buttons. Assigning null only clears the field and the connection baseline; the view
        /// keeps the brain it had.
        /// </summary>
        public Brain Brain
        {
            get{return m_Brain;}
            set
            {
                m_Brain = value;
                m_InitialConnections = 0;
                if (m_Brain != null)
                {
                    brainControl1.brain = m_Brain;
                    SetupBrainEvents();
                    EnableControls();
                }
            }
        }

        public void ApplySettings()
        {
            cloudControl1.Font = BrainSettings.WordCloudFont();
            cloudControl1.MinFontSize = BrainSettings.WordCloudAppWindowSmallSize;
            cloudControl1.MaxFontSize = BrainSettings.WordCloudAppWindowLargeSize;

            // These go through the property setters, so the clamps to at least 1 apply and the
            // fullscreen counter restarts.
            FullscreenAfterSeconds = BrainSettings.FullscreenSeconds;
            AutosaveAfterMinutes = BrainSettings.AutosaveMinutes;
            WordcloudUpdateSeconds = BrainSettings.WordcloudUpdateSeconds;
            MinWordsToDisplay = BrainSettings.MinWordsToDisplay;
            SingleStepMode = BrainSettings.SingleStepMode;
        }

        public int FullscreenAfterSeconds
        {
            get { return m_FullscreenAfterSeconds; }
            set
            {
                m_FullscreenAfterSeconds = value;
                // Restarting the count means a new threshold is measured from zero, not from time
                // already counted.
                m_TimerFullScreenSeconds = 0;
            }
        }

        public int WordcloudUpdateSeconds
        {
            get { return m_WordcloudUpdateSeconds; }
            set
            {
                // 0 or negative becomes 1, which keeps the rebuild check and the single-step sleep
                // meaningful.
                if (value < 1)
                    value = 1;
                m_WordcloudUpdateSeconds = value;
            }
        }

        public int MinWordsToDisplay
        {
            get { return m_MinWordsToDisplay; }
            set
            {
                if (value < 1)
                    value = 1;
                m_MinWordsToDisplay = value;
            }
        }

        public bool SingleStepMode
        {
            get { return m_SingleStepMode; }
            set { m_SingleStepMode = value; }
        }

        public int AutosaveAfterMinutes
        {
            get { return m_AutosaveAfterMinutes; }
            set { m_AutosaveAfterMinutes = value; }
        }

        /// <summary>
        /// Maps the combo index to a multiplier, e.g. "high" at index 3 gives 2.5. With no
        /// selection (index -1) the result stays at the default 1.0.
        /// </summary>
        private double SelectedAutoFireFactor
        {
            get
            {
                var factor = 1.0;

                switch (cboAutoFire.SelectedIndex)
                {
                    case 0:    //OFF 
                        factor = 0;
                        break;
                    case 1:    //normal
                        factor = 1.0;
                        break;
                    case 2:    //low
                        factor = 0.4;
                        break;
                    case 3:    //high
                        factor = 2.5;
                        break;
                    case 4:    //very low
                        factor = 0.1;
                        break;
                    case 5:    //very high
                        factor = 10;
                        break;
                    case 6:    //extremely low
                        factor = 0.01;
                        break;
                    case 7:    //extremely high
                        factor = 100;
                        break;
                }

                return factor;
            }
        }

        private void cboAutoFire_SelectedIndexChanged(object sender, EventArgs e)
        {
            globals.AutoFireFactor = SelectedAutoFireFactor;
        }

        /// <summary>
        /// Inverse of SelectedAutoFireFactor, used after loading a file. It uses exact double
        /// comparisons, so a stored 0.4 maps to index 2. Any value not in the list selects
        /// "normal". Changing the index raises the change handler, which copies the matching factor
        /// to globals.
        /// </summary>
        private void SetAutofireFactor(double factor)
        {
            if (factor == 0)
            {
                cboAutoFire.SelectedIndex = 0; return;
            }
            if (factor == 1.0)
            {
                cboAutoFire.SelectedIndex = 1; return;
            }
            if (factor == 0.4)
            {
                cboAutoFire.SelectedIndex = 2; return;
            }
            if (factor == 2.5)
            {
                cboAutoFire.SelectedIndex = 3; return;
            }
            if (factor == 0.1)
            {
                cboAutoFire.SelectedIndex = 4; return;
            }
            if (factor == 10)
            {
                cboAutoFire.SelectedIndex = 5; return;
            }
            if (factor == 0.01)
            {
                cboAutoFire.SelectedIndex = 6; return;
            }
            if (factor == 100)
            {
                cboAutoFire.SelectedIndex = 7; return;
            }
            cboAutoFire.SelectedIndex = 1;
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_SelectedTabIndex = tabMain.SelectedIndex;
        }

        /// <summary>
        /// Picks the neuron under the cursor in the matrix view and shows it in the main form's
        /// neuron monitor; clicks on empty space change nothing.
        /// </summary>
        private void brainControl1_MouseDown(object sender, MouseEventArgs e)  //MouseDown
        {
            if (m_Brain == null) return;

            Neuron n = brainControl1.NeuronAtPosition(e.X, e.Y);
            if (n != null)
            {
                Program.fMainForm.NeuronMonitor.Neuron = n;
            }
        }

        /// <summary>
        /// The clicked word's text is used as a neuron key, so a cloud word leads back to its
        /// neuron.
        /// </summary>
        private void cloudControl1_MouseDown(object sender, MouseEventArgs e)  //MouseDown
        {
            if (m_Brain == null) return;

            Gma.CodeCloud.Controls.Geometry.LayoutItem item;
            if (this.cloudControl1.TryGetItemAtLocation(e.Location, out item))
            {
                Neuron n = m_Brain.Clusters.FindNeuronByKey(item.Word.Text);
                if (n != null)
                {
                    Program.fMainForm.NeuronMonitor.Neuron = n;
                }
            }
        }

        /// <summary>
        /// Must run after Program.fMainForm exists, because it subscribes to its open and save menu
        /// items. Each call adds another set of handlers.
        /// </summary>
        public void Initialize()
        {
            EnableControls();
            Program.fMainForm.mnuOpenNetwork.Click += mnuOpenNetwork_Click;
            Program.fMainForm.mnuOpenNetwork1.Click += mnuOpenNetwork_Click;
            Program.fMainForm.mnuSaveNetwork.Click += mnuSaveNetwork_Click;
            Program.fMainForm.mnuSaveNetwork1.Click += mnuSaveNetwork_Click;
            // The stored history setting is applied to both the checkbox and the view.
            chkShowHistory.Checked = Settings.Default.ShowBrainHistory;
            brainControl1.ShowHistory = chkShowHistory.Checked;
        }

        /// <summary>
        /// Stops whichever run mode is active: a threaded brain is told to cancel, otherwise the
        /// synchronous loop's flag is set.
        /// </summary>
        public void CloseControl()
        {
            if ((m_ThreadedRunning) && (m_Brain != null))
                m_Brain.Cancel();
            else
                m_Cancel = true;
        }

        private void mnuOpenNetwork_Click(object sender, EventArgs e)
        {
            OpenNetworkFile();
        }

        private void mnuSaveNetwork_Click(object sender, EventArgs e)
        {
            SaveNetworkFile(true);
        }

        public void ResetLastFilename()
        {
            m_LastFilename = "";
            m_WasRun = false;
            // Passes the now empty name to the main form's title display.
            Program.fMainForm.ShowFilename(m_LastFilename);
        }

        public void SetModified()
        {
            m_WasRun = true;
        }

        public bool NeedsSave
        {
            get { return m_WasRun; }
        }

        public DialogResult AskSave()
        {
            return Program.QuestionMsgBox("Do you want to save the Brain ?");
        }

        public void OpenNetworkFile()
        {
            OpenNetworkFile("");
        }

        /// <summary>
        /// An empty FileName shows the open dialog first. If the current brain is dirty, the user
        /// is asked to save. Cancel, or a Yes whose save fails, stops the load. After loading, the
        /// combo, dream mode, run time and neuron count are updated from the file.
        /// </summary>
        public void OpenNetworkFile(string FileName)
        {
            if (NeedsSave)
            {
                switch (AskSave())
                {
                    case DialogResult.Yes:
                        if (!SaveNetworkFile(false))
                            return;
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }

            if (FileName == "")
            {
                var openDialog = new OpenFileDialog
                    {
                        Title = @"Open Brain Model",
                        Filter = @"Brain Model (*.brain)|*.brain",
                        CheckFileExists = true,
                        Multiselect = false,
                        DereferenceLinks = true,
                        FilterIndex = 1,
                        FileName = ""
                    };

                if (openDialog.ShowDialog(this) != DialogResult.OK)
                {
                    openDialog.Dispose();
                    return;
                }

                FileName = openDialog.FileName;
                openDialog.Dispose();
                // Repaints this control right away so the closed dialog does not leave a blank
                // area during the load.
                Update();
            }

            try
            {
                if (m_Brain != null)
                {
                    // A running brain is cancelled, and the loop waits for it to stop while the UI
                    // keeps processing messages. Only then is it taken apart.
                    if (m_Brain.IsRunning) m_Brain.Cancel();
                    while (m_Brain.IsRunning)
                    {
                        Application.DoEvents();
                        Thread.Sleep(1);
                    }

                    // The monitor and view let go of the old brain before it is cleared and
                    // disposed.
                    Program.fMainForm.NeuronMonitor.Neuron = null;
                    brainControl1.brain = null;
                    m_Brain.Clear();
                    m_Brain.Dispose();
                    m_Brain = null;
                }

                Program.fMainForm.ShowStatus("Loading Network..", true);
                m_Brain = Brain.DeSerializeDataXML(FileName);
                m_InitialConnections = 0;
                m_Brain.AfterDeserialization();

                // Loading starts with fire states reset, and every neuron's MaxSynapses is set to
                // 3000, whatever the file held.
                m_Brain.ResetFireStates(false);

                m_Brain.Clusters.ForEach(c =>
                {
                    c.Neurons.ForEach(n => {
                        n.MaxSynapses = 3000;
                    });
                });
                this.SetupBrainEvents();
                brainControl1.brain = m_Brain;

                // A loaded brain is treated as existing, so the NLP page's new-brain and new-words
                // options are unchecked.
                Program.fMainForm.ucNLP1.chkNewBrain.Checked = false;
                Program.fMainForm.ucNLP1.chkNewWords.Checked = false;
                Program.fMainForm.mruManager.Add(FileName);
            }
            catch (Exception ex)
            {
                Program.CursorDefault();
                Program.ErrMsgBox(ex.Message);
                // A file that failed to load is dropped from the recent-files list, and the page
                // is left without a brain.
                Program.fMainForm.mruManager.Remove(FileName);

                if (m_Brain != null)
                    m_Brain.Dispose();
                m_Brain = null;
            }

            // Runs after both success and failure, so a failed load still records the file name
            // and clears the dirty flag.
            m_LastFilename = FileName;
            m_WasRun = false;

            Program.fMainForm.ShowFilename(m_LastFilename);

            if (m_Brain != null)
            {
                SetAutofireFactor(m_Brain.AutoFireFactor);

                // Loaded brains start in dream mode. If the box was unchecked, its change handler
                // also calls GoToSleep and updates the monitor.
                chkSleep.Checked = true;

                try
                {
                    // Run time and neuron count are shown on a best-effort basis; if either fails,
                    // the loaded brain still opens.
                    lblRunTime.Text = Strings.FormatSekunden2hms(m_Brain.m_SecondsRun);
                }
                catch (Exception)
                {
                }

                try
                {
                    txtNeurons.Value = m_Brain.Clusters.NeuronCount;
                }
                catch (Exception)
                {
                }

                Program.fMainForm.tabMain.SelectedIndex = 0;
                ShowIterationStatus();
            }

            Program.fMainForm.EnableControls();
            Program.fMainForm.ShowStatus();
            EnableControls();
        }

        /// <summary>
        /// Returns true only after a successful write. The dialog appears when there is no file
        /// name yet or when ShowFileDialog is true. Cancelling the dialog or a write error returns
        /// false, which OpenNetworkFile uses to stop a pending load.
        /// </summary>
        public bool SaveNetworkFile(bool ShowFileDialog)
        {
            string FileName = m_LastFilename;

            if ((string.IsNullOrEmpty(m_LastFilename)) || (ShowFileDialog))
            {
                var saveDialog = new SaveFileDialog
                {
                    Title = @"Save Brain Model",
                    Filter = @"Brain Model (*.brain)|*.brain",
                    FilterIndex = 1,
                    DefaultExt = "brain"
                };
                // Suggests the last folder and name; a path these calls cannot parse just leaves
                // the dialog's defaults.
                if (m_LastFilename != "")
                {
                    try
                    {
                        saveDialog.InitialDirectory = Path.GetDirectoryName(m_LastFilename);
                    }
                    catch (Exception) { }

                    try
                    {
                        saveDialog.FileName = Path.GetFileName(m_LastFilename);
                    }
                    catch (Exception) { }
                }

                if (saveDialog.ShowDialog(this) != DialogResult.OK)
                {
                    saveDialog.Dispose();
                    return false;
                }
                FileName = saveDialog.FileName;
                saveDialog.Dispose();
                Update();
            }

            Program.fMainForm.ShowStatus("Saving Network..", true);
            try
            {
                m_Brain.SerializeDataXML(FileName);
                Program.fMainForm.mruManager.Add(FileName);
                m_LastFilename = FileName;
                m_WasRun = false;
                // Saving also restarts the autosave interval.
                m_LastAutosaveDateTime = DateTime.Now;

                Program.fMainForm.ShowFilename(m_LastFilename);
                return true;
            }
            catch (Exception ex)
            {
                Program.CursorDefault();
                Program.ErrMsgBox(ex.Message);
                Program.fMainForm.mruManager.Remove(FileName);
                return false;
            }
            finally
            {
                Program.fMainForm.ShowStatus();
            }
        }

        /// <summary>
        /// Visible means shown now. Active, below, means created and not disposed, even if hidden.
        /// </summary>
        public bool IsFullscreenVisible => DlgFullscreenWordCloud != null && DlgFullscreenWordCloud.Visible;

        public bool IsFullscreenActive => DlgFullscreenWordCloud != null && !DlgFullscreenWordCloud.Disposing && !DlgFullscreenWordCloud.IsDisposed;

        /// <summary>
        /// Tweeting is allowed while this control is alive. If the fullscreen dialog is showing,
        /// that dialog must also allow it.
        /// </summary>
        public bool CanTweet => !this.Disposing && !this.IsDisposed && (!IsFullscreenVisible || DlgFullscreenWordCloud.CanTweet);

        public void ShowTwitterlogoInFullscreen(string TweetText)
        {
            if (this.Disposing || this.IsDisposed || !IsFullscreenVisible) return;
            DlgFullscreenWordCloud.ShowTwitterLogo(TweetText);
        }

        public void ShowFullscreenStatus(string status)
        {
            if (this.Disposing || this.IsDisposed) return;
            if (DlgFullscreenWordCloud != null && DlgFullscreenWordCloud.Visible)
                DlgFullscreenWordCloud.ShowStatus(status);
        }

        /// <summary>
        /// Sends status to the fullscreen dialog when it is showing, otherwise to the main form. An
        /// empty status clears the main form's status. Any exception is ignored.
        /// </summary>
        public void ShowStatus(string status, bool waitcursor)
        {
            if (this.Disposing || this.IsDisposed) return;
            try {
                if (DlgFullscreenWordCloud != null && DlgFullscreenWordCloud.Visible)
                {
                    DlgFullscreenWordCloud.ShowStatus(status);
                }
                else
                {
                    if (String.IsNullOrEmpty(status))
                        Program.fMainForm.ShowStatus();
                    else
                        Program.fMainForm.ShowStatus(status, waitcursor);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Autosaves only a running brain that already has a file name. It first writes to the name
        /// plus "$" (for example "net.brain$"). Only after that succeeds is the old file deleted
        /// and the temporary file renamed, so a failed write leaves the previous file untouched.
        /// </summary>
        public void Autosave()
        {
            if (this.Disposing || this.IsDisposed) return;
            if (string.IsNullOrEmpty(m_LastFilename)) return;
            if (m_Brain == null) return;
            if (!m_Brain.IsRunning) return;
            var fnameNew = m_LastFilename + "$";

            if (IsFullscreenVisible)
                ShowStatus("Autosaving.. ", false);
            else
                ShowStatus("Autosave " + m_LastFilename + " ..", true);

            try
            {
                m_Brain.SerializeDataXML(fnameNew);
                if (Strings.FileExists(m_LastFilename)) File.Delete(m_LastFilename);
                File.Move(fnameNew, m_LastFilename);

                if (IsFullscreenVisible)
                    ShowStatus("", false);
                else
                    Program.fMainForm.ShowStatus("Calculating..", false);
            }
            catch (Exception ex)
            {
                ShowStatus("Error: Autosave failed - " + ex.Message, false);
            }

            // Set even after a failure, so the next attempt waits a full interval.
            m_LastAutosaveDateTime = DateTime.Now;
        }

        public void HideFullscreen()
        {
            if (DlgFullscreenWordCloud != null && DlgFullscreenWordCloud.Visible)
            {
                DlgFullscreenWordCloud.Close();
                DlgFullscreenWordCloud.Dispose();
                DlgFullscreenWordCloud = null;
                // The monitor is paused while the fullscreen dialog is up (see UpdateWordField),
                // so closing it here restarts it.
                Program.fMainForm.NeuronMonitor.Start();
            }
        }

        /// <summary>
        /// Replaces any current brain with a new one sized from txtNeurons, without asking to save.
        /// </summary>
        private void cmdBuildNetwork_Click(object sender, EventArgs e)
        {
            Program.CursorWait();
            if (m_Brain != null) m_Brain.Dispose();
            m_Brain = new Brain();
            // Events are wired before InitBrain, so they are already in place for the new brain.
            this.SetupBrainEvents();
            m_Brain.InitBrain((int)txtNeurons.Value);
            // Baseline for the "(new)" connection count in ShowIterationStatus.
            m_InitialConnections = m_Brain.ConnectionCount;

            ShowIterationStatus();
            brainControl1.brain = m_Brain;

            // A freshly built brain has no file and is not marked dirty.
            ResetLastFilename();
            if (tabMain.SelectedIndex == 0) brainControl1.Invalidate();
            Program.CursorDefault();

            EnableControls();
        }

        /// <summary>
        /// Adds this control's handlers to the current brain. It is called once for each new brain
        /// instance, because each call subscribes again.
        /// </summary>
        private void SetupBrainEvents()
        {
            m_Brain.RunStarted += m_Brain_RunStarted;
            m_Brain.IterationFinished += m_Brain_IterationFinished;
            m_Brain.RunStopped += m_Brain_RunStopped;
            Program.fMainForm.ucThink1.InitializeEvents();
        }

        private void m_Brain_RunStarted(object sender, EventArgs e)
        {
            if (this.Disposing || this.IsDisposed) return;
            // Restarts the word-cloud interval, the run clock, the fullscreen counter and the rate
            // baseline, and marks the brain as changed.
            m_LastWordField = DateTime.Now;
            m_RunStartedTime = DateTime.Now;
            m_TimerFullScreenSeconds = 0;
            m_LastTimerIterations = 0;
            m_WasRun = true;
            this.SafeInvoke(ctl =>
                {
                    ctl.cmdRun.Text = "Stop";
                    ctl.EnableControls();
                    Program.fMainForm.EnableControls();
                    Program.fMainForm.ShowStatus("Calculating..", false);
                    // Power options are changed when a run starts and reset in RunStopped.
                    NativeMethods.SetPowerOptions();
                    ctl.timer1.Enabled = true;
                    Program.fMainForm.NeuronMonitor.Dreaming = ctl.chkSleep.Checked;
                    Program.fMainForm.NeuronMonitor.Start();
                }
            );
        }

        /// <summary>
        /// Runs after each brain iteration. The word list is built here, outside the UI callback,
        /// and only when the word-cloud tab is selected. All control updates go through SafeInvoke,
        /// behind the static m_InGuiUpdate gate.
        /// </summary>
        private void m_Brain_IterationFinished(object sender, EventArgs e)
        {
            if (this.Disposing || this.IsDisposed) return;
            // Cached for the timer's iterations-per-second calculation.
            m_CurrentIterations = m_Brain.Iteration;

            List<IWord> words = null;

            //only update the wordcloud if the tab is visible
            if (m_SelectedTabIndex == 1)
            {
                //only update wordcloud after the update interval, if there is no top neuron yet or in single step mode
                if (DateTime.Now.Subtract(m_LastWordField).TotalSeconds > m_WordcloudUpdateSeconds || m_TopNeuron == null || m_SingleStepMode)
                {
                    // FiredNeuronsCount is checked here and again inside GetWordList; GetWordList
                    // can still return null, which stays null.
                    if (m_Brain.FiredNeuronsCount > 0)
                    {
                        words = GetWordList();
                        // An empty list is treated like no list, so the cloud keeps its last
                        // words.
                        if (words != null && words.Count() == 0) words = null;
                    }
                }
            }

            var wordsUpdatedFlag = false;
            // If the previous UI update has not finished, this iteration's display update is
            // dropped rather than queued.
            if (!m_InGuiUpdate)
            {
                m_InGuiUpdate = true;
                this.SafeInvoke(ctl =>
                {
                    // The matrix tab just repaints. On the cloud tab, the cloud is redrawn only
                    // when there are enough words and the word set's hash changed since the last
                    // redraw.
                    if (ctl.tabMain.SelectedIndex == 0)
                    {
                        ctl.brainControl1.Invalidate();
                    }
                    else
                    {
                        if (words != null && words.Count >= ctl.m_MinWordsToDisplay)
                        {
                            if (ctl.m_WordsHashThisIteration != ctl.m_WordsHashLastIteration)
                            {
                                ctl.UpdateWordField(words);
                                ctl.m_LastWordField = DateTime.Now;
                                ctl.m_WordsHashLastIteration = ctl.m_WordsHashThisIteration;
                                wordsUpdatedFlag = true;
                            }
                        }
                    }

                    ctl.ShowIterationStatus();

                    //Autosave
                    if ((ctl.m_AutosaveAfterMinutes > 0) && (!string.IsNullOrEmpty(ctl.m_LastFilename)))
                    {
                        // Example: with a 30-minute interval, the first iteration finishing more
                        // than 30 minutes after the last save or autosave triggers Autosave.
                        if (DateTime.Now.Subtract(ctl.m_LastAutosaveDateTime).TotalMinutes > ctl.m_AutosaveAfterMinutes)
                        {
                            ctl.Autosave();
                            Application.DoEvents();
                        }
                    }

                    // Cleared inside the callback, so the gate stays closed until the UI work has
                    // actually run.
                    m_InGuiUpdate = false;
                }
                );
            }

            //if single step and words updated we wait a few seconds so the user has 
            //time to view the brain or fullscreen wordcloud
            if (m_SingleStepMode && m_SelectedTabIndex == 1)
            {
                if (wordsUpdatedFlag)
                {
                    // The pause lasts m_WordcloudUpdateSeconds, for example 4 seconds with the
                    // default, on the thread that raised the event.
                    Thread.Sleep(m_WordcloudUpdateSeconds * 1000);
                }
            }
        }

        /// <summary>
        /// Undoes RunStarted: stops the timer and the monitor, relabels the button, refreshes
        /// enabled states and status, and resets power options. Errors are shown in a message box.
        /// </summary>
        private void m_Brain_RunStopped(object sender, EventArgs e)
        {
            if (this.Disposing || this.IsDisposed) return;
            this.SafeInvoke(ctl =>
            {
                try
                {
                    ctl.timer1.Enabled = false;
                    Program.fMainForm.NeuronMonitor.Stop();
                    ctl.cmdRun.Text = "Run !";
                    ctl.EnableControls();
                    Program.fMainForm.EnableControls();
                    Program.fMainForm.ShowStatus();
                    NativeMethods.ResetPowerOptions();
                }
                catch (Exception ex)
                {
                    Program.ErrMsgBox(ex.Message);
                }
            }
            );
        }

        /// <summary>
        /// Fires once per second (designer interval 1000 ms), so the change in iterations between
        /// ticks is the rate. Example: 5,000 at one tick and 5,400 at the next gives 400 ips.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_Brain != null)
            {
                if (m_LastTimerIterations > 0)
                {
                    m_IterationsPerSecond = m_CurrentIterations - m_LastTimerIterations;
                }
                m_LastTimerIterations = m_CurrentIterations;
            }

            //prevent reentrant
            if (m_UpdatingTimerFlag) return;

            m_UpdatingTimerFlag = true;
            this.SafeInvoke(ctl =>
            {
                if ((ctl.m_RunStartedTime != DateTime.MinValue) && (ctl.m_Brain != null))
                {
                    try
                    {
                        try
                        {
                            // Total time is the seconds stored in the brain plus the time since
                            // this run started. Example: 3,600 stored and 90 elapsed gives 3,690
                            // seconds.
                            var seconds = ctl.m_Brain.m_SecondsRun + (DateTime.Now.Subtract(ctl.m_RunStartedTime).TotalSeconds);
                            lblRunTime.Text = KS.Common.Strings.FormatSekunden2hms(seconds);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    finally
                    {
                        m_UpdatingTimerFlag = false;
                    }
                }
            }
            );
        }

        /// <summary>
        /// The same button starts and stops a run. Before either, it copies the combo's factor to
        /// the brain, resets fire states and applies dream mode.
        /// </summary>
        private void cmdRun_Click(object sender, EventArgs e)
        {
            if (m_Brain.Clusters == null)
                return;

            m_Brain.AutoFireFactor = SelectedAutoFireFactor;
            m_Brain.ResetFireStates(false);

            if (chkSleep.Checked)
                m_Brain.GoToSleep();
            else
                m_Brain.WakeUp();

            if (m_ThreadedRunning)
                RunAsynchron();
            else
                RunSynchron();
        }

        private void RunAsynchron()
        {
            if (m_Brain == null) return;
            m_Brain.ResetCancel();
            
            // Run and Build stay disabled until EnableControls runs again: right after starting,
            // or from the RunStopped handler after a stop request.
            cmdRun.Enabled = false;
            cmdBuildNetwork.Enabled = false;

            if (m_Brain.IsRunning)
                m_Brain.Cancel();
            else
            {
                m_Brain.Run();
                EnableControls();
            }
        }

        //synchron run....
        private void RunSynchron()
        {
            if (m_Running == true)
            {
                m_Cancel = true;
                return;
            }

            m_Cancel = false;

            if (m_Brain == null)
            {
                Program.ErrMsgBox("Brain not initialized");
                return;
            }

            m_Brain.ResetCancel();

            m_Running = true;
            cmdRun.Text = "Stop";
            EnableControls();
            Program.fMainForm.NeuronMonitor.Dreaming = chkSleep.Checked;
            Program.fMainForm.NeuronMonitor.Start();

            while (m_Cancel == false)
            {
                m_Brain.Process();
                m_Brain.Iteration++;
            }

            Program.fMainForm.NeuronMonitor.Stop();
            cmdRun.Text = "Run !";
            m_Running = false;
            EnableControls();
        }

        /// <summary>
        /// Shows counts in the fullscreen dialog when it is visible, otherwise in the labels.
        /// Requires a non-null brain.
        /// </summary>
        public void ShowIterationStatus()
        {
            if (this.Disposing || this.IsDisposed) return;
            if (DlgFullscreenWordCloud != null && DlgFullscreenWordCloud.Visible)
            {
                DlgFullscreenWordCloud.Iterations = m_Brain.Iteration;
                DlgFullscreenWordCloud.Connections = m_Brain.ConnectionCount;
                DlgFullscreenWordCloud.Emphasis = m_Brain.TotalEmphasis;
                DlgFullscreenWordCloud.Neurons = m_Brain.CachedNeuronCount;
                DlgFullscreenWordCloud.IPS = m_IterationsPerSecond;
                DlgFullscreenWordCloud.RunTime = m_Brain.m_SecondsRun + (DateTime.Now.Subtract(m_RunStartedTime).TotalSeconds);
            }
            else
            {
                if (m_IterationsPerSecond > 0)
                {
                    // The rate is shown only after the timer has measured one. Example: "12,345
                    // (400 ips)"; digit grouping follows the current culture.
                    lblIterationValue.Text = m_Brain.Iteration.ToString("n0") + "  (" + m_IterationsPerSecond.ToString("n0") + " ips)";
                }
                else
                {
                    lblIterationValue.Text = m_Brain.Iteration.ToString("n0");
                }

                lblNeuronsValue.Text = m_Brain.CachedNeuronCount.ToString("n0");

                int connections = m_Brain.ConnectionCount;

                // Example: a baseline of 10,000 and 10,250 connections now shows "10,250 (250)".
                // After a load the baseline is 0, so only the total is shown.
                if (m_InitialConnections > 0)
                {
                    int newconnections = connections - m_InitialConnections;
                    lblConnectionsValue.Text = connections.ToString("n0") + " (" + newconnections.ToString("n0") + ")";    
                }
                else
                {
                    lblConnectionsValue.Text = connections.ToString("n0");
                }

                lblEmphasisValue.Text = m_Brain.TotalEmphasis.ToString("n2");
            }
        }

        /// <summary>
        /// Runs exactly one iteration synchronously, then updates the counts and repaints the
        /// matrix when it is visible.
        /// </summary>
        private void cmdNextStep_Click(object sender, EventArgs e)
        {
            if (m_Brain == null)
            {
                Program.ErrMsgBox("Brain not initialized");
                return;
            }

            m_Brain.ResetCancel();
            m_Brain.Process();
            m_Brain.Iteration++;
            ShowIterationStatus();
            if (tabMain.SelectedIndex == 0) brainControl1.Invalidate();
        }

        /// <summary>
        /// Derives the running state from the brain in threaded mode, otherwise from m_Running. Run
        /// is grey without a brain, tomato while running and yellow-green when idle. Open, save,
        /// step, build and the neuron count are locked while running.
        /// </summary>
        private void EnableControls()
        {
            bool running;

            if ((m_ThreadedRunning) && (m_Brain != null))
                running = m_Brain.IsRunning;
            else
                running = m_Running;

            cmdRun.Enabled = (m_Brain != null) && (m_Brain.Clusters != null);
            if (m_Brain == null)
                cmdRun.BackColor = SystemColors.Control;
            else
                if (running)
                    cmdRun.BackColor = Color.Tomato;
                else
                    cmdRun.BackColor = Color.YellowGreen;

            cmdNextStep.Enabled = (m_Brain != null) && (running == false);

            // Open is allowed even without a brain; save needs one.
            Program.fMainForm.mnuOpenNetwork.Enabled = running == false;
            Program.fMainForm.mnuOpenNetwork1.Enabled = running == false;
            Program.fMainForm.mnuSaveNetwork.Enabled = (m_Brain != null) && (running == false);
            Program.fMainForm.mnuSaveNetwork1.Enabled = (m_Brain != null) && (running == false);
            Program.fMainForm.toolStrip1.Update();

            cmdBuildNetwork.Enabled = (running == false);
            txtNeurons.Enabled = (running == false);
        }

        private void chkShowHistory_CheckedChanged(object sender, EventArgs e)
        {
            brainControl1.ShowHistory = chkShowHistory.Checked;
            // Persisted so Initialize restores it next time.
            Settings.Default.ShowBrainHistory = chkShowHistory.Checked;
        }

        /// <summary>
        /// Applies immediately, even during a run, and tells the monitor which mode is shown.
        /// </summary>
        private void chkSleep_CheckedChanged(object sender, EventArgs e)
        {
            if (m_Brain == null) return;

            if (chkSleep.Checked)
                m_Brain.GoToSleep();
            else
                m_Brain.WakeUp();

            Program.fMainForm.NeuronMonitor.Dreaming = chkSleep.Checked;
        }

        /// <summary>
        /// Null removes all exclusions. Otherwise the list's contents are replaced with the given
        /// words, which are matched exactly against neuron keys.
        /// </summary>
        public void SetWordCloudExcludesWords(IEnumerable<string> words)
        {
            if (words == null)
            {
                if (m_WordCloudExcludedWords != null)
                    m_WordCloudExcludedWords.Clear();
                m_WordCloudExcludedWords = null;
                return;
            }

            if (m_WordCloudExcludedWords == null)
                m_WordCloudExcludedWords = new List<string>();
            else
                m_WordCloudExcludedWords.Clear();

            m_WordCloudExcludedWords.AddRange(words);
        }

        #region Word Cloud
        /// <summary>
        /// Returns up to 25 of the brain's sorted excited neurons, after removing excluded keys.
        /// Each word's weight is ceil(Excitement × 100); for example 0.374 gives 38. Returns null
        /// when nothing fired or the brain gives no list. As a side effect, it sets
        /// m_WordsHashThisIteration and m_TopNeuron.
        /// </summary>
        private List<IWord> GetWordList()
        {
            if (m_Brain.FiredNeuronsCount == 0) return null;

            var sortedExcited = m_Brain.GetSortedExcitedNeurons();

            if (sortedExcited == null) return null;
            if (m_WordCloudExcludedWords != null)
                sortedExcited = sortedExcited.Where(neuron => !m_WordCloudExcludedWords.Contains(neuron.Key)).ToList();

            var words = new List<IWord>();
            m_WordsHashThisIteration = 0;
            sortedExcited.Take(25).ForEach(neuron => {
                string key = neuron.Key;
                m_WordsHashThisIteration = m_WordsHashThisIteration ^ key.GetHashCode();
                double d = (neuron.Excitement * 100);          
                var isInputWord = Program.fMainForm.ucThink1.IsInputWord(key);
                words.Add(new Word( key, (int)Math.Ceiling(d), isInputWord));
            });            
                  
            // The top neuron is only replaced when the filtered list has entries, so an empty list
            // keeps the previous one.
            if (sortedExcited.Any()) m_TopNeuron = sortedExcited.FirstOrDefault();
            return words;
        }

        /// <summary>
        /// On the matrix tab it only disposes a fullscreen dialog that has been hidden. On the
        /// cloud tab it moves the fullscreen counter on, and opens or cleans up the dialog. The
        /// words go to the dialog if one exists, otherwise to the tab cloud.
        /// </summary>
        public void UpdateWordField(List<IWord> words)
        {
            if (tabMain.SelectedIndex == 0) //Neurons
            {               
                if (DlgFullscreenWordCloud != null && !DlgFullscreenWordCloud.Visible)
                {
                    DlgFullscreenWordCloud.Dispose();
                    DlgFullscreenWordCloud = null;
                }
                return;
            }

            //show fullscreen wordcloud after some time
            if (m_FullscreenAfterSeconds > 0)
            {
                // The counter only runs while no dialog exists, this control is visible, and the
                // main form is active and visible.
                if ((DlgFullscreenWordCloud == null) && (this.Visible) && (Form.ActiveForm == Program.fMainForm) && (Program.fMainForm.Visible))
                {
                    // Each qualifying update adds 5, so with the default 60 the dialog opens on
                    // the twelfth such update.
                    m_TimerFullScreenSeconds += 5;
                    if (m_TimerFullScreenSeconds >= m_FullscreenAfterSeconds)
                    {
                        m_TimerFullScreenSeconds = 0;
                        Program.fMainForm.NeuronMonitor.Stop();
                        
                        DlgFullscreenWordCloud =  new frmFullscreenWordCloud();
                        DlgFullscreenWordCloud.Show(this);
                        DlgFullscreenWordCloud.Focus();
                    }
                }
                else if (DlgFullscreenWordCloud != null && !DlgFullscreenWordCloud.Visible)
                {
                    DlgFullscreenWordCloud.Dispose();
                    DlgFullscreenWordCloud = null;
                    Program.fMainForm.NeuronMonitor.Start();
                }
            }

            if (words != null && words.Count > 0)
            {
                if (DlgFullscreenWordCloud != null && !DlgFullscreenWordCloud.Disposing) //update WordCloud Fullscreen
                {
                    DlgFullscreenWordCloud.WeightedWords = words;
                }
                else //update WordCloud Layout Tab
                {
                    cloudControl1.WeightedWords = words;

                    // Only the tab cloud moves the neuron monitor to the top neuron; the
                    // fullscreen path leaves the monitor alone.
                    Program.fMainForm.NeuronMonitor.Neuron = m_TopNeuron;
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The brain and any fullscreen dialog are disposed only on the disposing path, and
                // only when the designer container exists.
                if (m_Brain != null)
                {
                    m_Brain.Dispose();
                    m_Brain = null;
                }

                if (DlgFullscreenWordCloud != null)
                {
                    DlgFullscreenWordCloud.Dispose();
                    DlgFullscreenWordCloud = null;
                }

                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
