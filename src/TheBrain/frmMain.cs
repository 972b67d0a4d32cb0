/*
 * Main window of the app: it builds on the designer layout, wires the menu and toolbar handlers,
 * loads settings when the form loads and saves window and think-panel state when it closes. The
 * status bar shows the status text, the hovered neuron's key, the file name and an autosave
 * marker. A mouse message filter is added in the constructor and removed in OnClosed; any real
 * pointer movement closes the fullscreen word cloud. Activation changes and the options dialog
 * refresh the system power options.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TheBrain.KSNeuronLib;
using KS.Common;
using TheBrain.Properties;
using TheBrain.Network;

namespace TheBrain
{
	public partial class frmMain : System.Windows.Forms.Form, IMRUClient
	{
		/// <summary>
		/// Created in OnLoad with this form as its client, so it is null until the form has loaded.
		/// </summary>
		public MRUManager mruManager;
		private MouseMoveMessageFilter mouseMessageFilter;
		#region UI

		#region Properties
		public ucNeuronMonitor NeuronMonitor
		{
			get { return this.ucThink1.ucNeuronMonitor1;}
		}

		/// <summary>
		/// Resets the network control's fullscreen seconds counter first, then closes the word
		/// cloud dialog if one exists and is not being disposed. Errors from Close are swallowed,
		/// so the message filter calling this on every mouse move never throws.
		/// </summary>
		private void HideFullscreenWordCloud()
		{
			this.ucNetwork1.m_TimerFullScreenSeconds = 0;
			if (this.ucNetwork1.DlgFullscreenWordCloud != null && !this.ucNetwork1.DlgFullscreenWordCloud.Disposing)
			{
				try	{this.ucNetwork1.DlgFullscreenWordCloud.Close();}
				catch (Exception) {}
			}
		}

		#endregion
		public frmMain()
		{
			// Must run first, because every later line uses controls it creates.
			this.InitializeComponent();
			if (!this.DesignMode)
				// Da FontHandling() nicht mehr funktioiert benutze ich diesen Hack:
				this.Font = SystemFonts.IconTitleFont;
			this.ucNetwork1.brainControl1.NeuronHover += new KSNeuronLib.BrainControl.NeuronHoverEventHandler(brainControl1_NeuronHover);
			this.toolStripStatusLabelNeuron.Text = "";
			this.mouseMessageFilter = new MouseMoveMessageFilter();
			this.mouseMessageFilter.TargetForm = this;
			Application.AddMessageFilter(this.mouseMessageFilter);
			this.tabMain.SelectedIndex = 1; // Only to force saving the brainfile the first time

			this.ShowFilename("");
			this.mnuOptions.Click += new EventHandler(this.mnuOptions_Click);
			this.mnuOptions1.Click += new EventHandler(this.mnuOptions_Click);

			this.mnuAbout.Click += new EventHandler(this.mnuAbout_Click);
			this.exitToolStripMenuItem.Click += new EventHandler(this.mnuExit_Click);
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}


		private void mnuOptions_Click(object sender, EventArgs e)
		{
			// Settings are applied only when the dialog returns OK. The status bar and power
			// options are refreshed on any result, and power options only while a brain is
			// running.
			OptionsDialog oOptions = new OptionsDialog();
			if (oOptions.ShowDialog(this) == DialogResult.OK)
			{
				this.ucNetwork1.ApplySettings();
				this.ucThink1.ApplySettings();
			}
			oOptions.Dispose();
			oOptions = null;
			this.UpdateStatusOptions();

			if(Program.Brain != null) if(Program.Brain.IsRunning) NativeMethods.SetPowerOptions();

		}

		private void mnuAbout_Click(object sender, EventArgs e)
		{
			frmAbout oAbout = new frmAbout();
			oAbout.ShowDialog(this);
			oAbout.Dispose();
			oAbout = null;
		}



		/// <summary>
		/// Menu enable states depend on the brain, so they are set once the form is visible.
		/// </summary>
		protected override void OnShown(EventArgs e)
			{
			base.OnShown (e);
			EnableControls();
			}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed (e);
			// Pairs with the AddMessageFilter call in the constructor, so the filter stops
			// referencing a closed form.
			Application.RemoveMessageFilter(mouseMessageFilter);
		}





		/// <summary>
		/// Show the Neuron description.
		/// </summary>
		private void brainControl1_NeuronHover(object sender, KSNeuronLib.BrainNeuronEventArgs e)
		{
			// The old text is kept so a repaint is forced only when the hovered neuron changes,
			// not on every hover event over the same neuron.
			string s = toolStripStatusLabelNeuron.Text;

			if (e.Neuron == null)
				toolStripStatusLabelNeuron.Text = "";
			else
				toolStripStatusLabelNeuron.Text = e.Neuron.Key;

			string s1 = toolStripStatusLabelNeuron.Text;
			if (s1 != s)
				toolStrip1.Update();
		}



		protected override void OnLoad(EventArgs e)
		{
			// Steps run in order: settings load (on failure stored settings reset to defaults and
			// the error is shown), MRU list, window geometry, control settings, saved think-panel
			// values, then network initialization and the "Ready." status.
			base.OnLoad(e);

			//Verbosity etc.
			try
			{
				BrainSettings.LoadSettings();
			}
			catch  (Exception xcp)
			{
				TheBrain.Properties.Settings.Default.Reset();
				Program.ErrMsgBox(xcp.Message);
			}
            mruManager = new MRUManager();
            this.mruManager.Initialize(this, mnuFileMRU);
            this.mruManager.MaxMRULength = 7;
            this.mruManager.MaxDisplayNameLength = 60;


			this.Text = Program.DialogTitle + " - A Spiking Neural Network Associating Words";

			// Start Size
			if (TheBrain.Properties.Settings.Default.StartMaximized)
				WindowState = FormWindowState.Maximized;
			else
			{
				Location = TheBrain.Properties.Settings.Default.StartLocation;
				Size = TheBrain.Properties.Settings.Default.StartSize;
			}
			// Ensure a minimum Size at too small startup Sizes
			if (this.Width < 500) this.Width = 500;
			// A saved size of 300x200, for example, becomes 500x400.
			if (this.Height < 400) this.Height = 400;

            // Visualization
            this.ucNetwork1.ApplySettings();
			// Thinking
            this.ucThink1.ApplySettings();
			// Startup Control and forms
			try
			{
				// Best effort: any exception while restoring these two values, such as a splitter
				// distance the panel cannot take, is ignored.
				this.ucThink1.splitContainer1.SplitterDistance = TheBrain.Properties.Settings.Default.ThinkHeight;
				this.ucThink1.txtInput.Text = TheBrain.Properties.Settings.Default.ThinkText;
			}
			catch (Exception) {}

            this.ucNetwork1.Initialize();
            this.ShowStatus();
        }

		public void OpenMRUFile(string fileName)
		{
            // Opens the file, ticks the sleep box and switches to the Network tab.
            this.ucNetwork1.OpenNetworkFile(fileName);
            this.ucNetwork1.chkSleep.Checked = true;
			this.tabMain.SelectedIndex = 0;
		}


		/// <summary>
		/// A running brain is cancelled before asking to save. No closes without saving; Yes saves
		/// and stops closing if saving fails, leaving the brain cancelled; Cancel stops closing and
		/// restarts the brain only if it had been running.
		/// </summary>
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(this.ucNetwork1.Brain != null)
			{
				bool bIsRunning = this.ucNetwork1.Brain.IsRunning;
				if(bIsRunning) this.ucNetwork1.Brain.Cancel();

				if(this.ucNetwork1.NeedsSave)
				{
					switch(this.ucNetwork1.AskSave())
					{
						case DialogResult.No:
							break;
						case DialogResult.Yes:
							if(ucNetwork1.SaveNetworkFile(false) == false)
							{
								e.Cancel = true;
								return;
							}
							break;
						case DialogResult.Cancel:
							e.Cancel = true;
							if(bIsRunning)
								this.ucNetwork1.Brain.Run();
							return;
					}
				}
			}

            this.ucNetwork1.CloseControl();
			this.ucNLP1.CloseControl();

			// Stupid auto-centering of forms don't is buggy. We use a custom Saving to fix it :-)
			if(this.WindowState != FormWindowState.Minimized && this.WindowState != FormWindowState.Maximized)
			{
				// Location and size are stored only in the normal state, so a maximized or
				// minimized window never replaces the size it restores to.
				TheBrain.Properties.Settings.Default.StartLocation = this.Location;
				TheBrain.Properties.Settings.Default.StartSize = this.Size;
			}
			TheBrain.Properties.Settings.Default.StartMaximized = this.WindowState == FormWindowState.Maximized;

			TheBrain.Properties.Settings.Default.ThinkHeight = this.ucThink1.splitContainer1.SplitterDistance;
			try
			{
				// Trimmed and cut to 255 characters; a failure here leaves the previous saved
				// text.
				Settings.Default.ThinkText = KS.Common.Strings.StrLeft(this.ucThink1.txtInput.Text.Trim(), 255);
			}
			catch (Exception) {}
			try
			{
				// Errors are shown but do not stop the form from closing.
				BrainSettings.SaveSettings();
			}
			catch	(Exception xcpS)
			{
				Program.ErrMsgBox( xcpS.Message);
			}
			this.Hide();
		}



		public void UpdateStatusOptions()
		{
			// The autosave marker depends on the filename label, so ShowFilename("") hides both
			// labels.
			this.toolStripStatusLabelAutosave.Visible = BrainSettings.AutosaveMinutes>0 && this.toolStripStatusLabelFilename.Visible;
		}

		public void ShowFilename(string Filename)
		{
			if(string.IsNullOrEmpty(Filename))
				this.toolStripStatusLabelFilename.Visible = false;
			else
			{
				this.toolStripStatusLabelFilename.Text = Filename;
				this.toolStripStatusLabelFilename.Visible = true;
			}
			this.UpdateStatusOptions();
		}

		public void ShowStatus()
		{
			this.ShowStatus("", false);
		}

		public void ShowStatus(string Status, bool bWaitCursor)
		{
			// An empty status means "Ready.", which also restores the default cursor and clears
			// the icon. A non-empty status without the wait flag leaves the cursor and icon as
			// they were.
			if(Status == "")
			{
				Status = "Ready.";
				Program.CursorDefault();
				this.toolStripStatusLabelStatus.Image = null;
			}
			else if(bWaitCursor)
			{
				Program.CursorWait();
				this.toolStripStatusLabelStatus.Image = Resources.wait;
			}
			this.toolStripStatusLabelStatus.Text = Status;
			// Forces an immediate repaint so the text shows even while long work blocks the
			// message loop.
			this.statusStrip1.Update();
		}
		#endregion UI

		/// <summary>
		/// Set on activation; on deactivation it stays true only while the network's fullscreen
		/// view is active.
		/// </summary>
		private bool m_IsActivated = false;

		public bool IsActivated
		{
			get { return m_IsActivated; }
			set { m_IsActivated = value; }
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);

			// Zusätzliche Prüfung für den Fall, dass Form im OnDeactivated disposed wurde!
			if(this.IsDisposed || this.Disposing) return;

			this.m_IsActivated = true;

			// Disable Screensaver if neccessary
			if(BrainSettings.DisableSystemScreensaver)
				NativeMethods.SetPowerOptions();
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);

			// Zusätzliche Prüfung für den Fall, dass Form im OnDeactivated disposed wurde!
			if(this.IsDisposed || this.Disposing) return;

			this.m_IsActivated = this.ucNetwork1.IsFullscreenActive;

			// Reenable System Screensaver if neccessary
			if(BrainSettings.DisableSystemScreensaver)
				NativeMethods.SetPowerOptions();
		}

		#region Main Menu



		public void EnableControls()
		{
			// Deleting synapses is allowed only when a brain exists and is not running.
			this.mnuDeleteUnderperformingSynapses.Enabled = Program.Brain != null ? !Program.Brain.IsRunning : false;
		}

		private void mnuDeleteUnderperformingSynapses_Click(object sender, EventArgs e)
		{
			if(Program.Brain == null) return;
			if(Program.QuestionMsgBox("This will delete underperforming synapses.\rThis action cannot be undone.\r\rContinue ?") != DialogResult.Yes) return;

			// The count before minus the count after is the number reported, e.g. 12,000 before
			// and 11,500 after gives "500 Synapses deleted."
			int iBefore = Program.Brain.ConnectionCount;
			Program.CursorWait();
			Program.Brain.DeleteUnderperformingSynapses();
			Program.CursorDefault();
			this.ucNetwork1.ShowIterationStatus();
			Program.InfoMsgBox( (iBefore-Program.Brain.ConnectionCount).ToString("n0")+" Synapses deleted.");
		}

		#endregion Main Menu

		#region Teardown

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				//Frequently missing reset in case of exceptions
				NativeMethods.ResetPowerOptions();
				if(components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Teardown

		private class MouseMoveMessageFilter : IMessageFilter
		{
			public Form TargetForm { get; set; }

			/// <summary>
			/// The first mouse-move message only records the pointer position. Later move messages
			/// at an unchanged position are ignored, and a changed position closes the word cloud.
			/// False is returned for every message, so normal processing goes on.
			/// </summary>
			public bool PreFilterMessage(ref Message m)
			{
				// Code to handle mouse move messages.
				if (m.Msg == 0x0200)
				{
					if(this.FirstCall)
					{
						this.FirstCall = false;
						this.LastPosition = Control.MousePosition;
					}
					if (Control.MousePosition != this.LastPosition)
					{
						// prozesse Mouse Position Changes here
						this.LastPosition = Control.MousePosition;
						((frmMain)this.TargetForm).HideFullscreenWordCloud();
					}
				 }
				// Return true to filter all messages.
				// Return false to enable message processing as normal.
				return false;
			}
			/// <summary>
			/// The initial value is replaced on the first move message, so that first message never
			/// hides the word cloud.
			/// </summary>
			Point LastPosition = new Point(-1, -1);
			bool FirstCall = true;
		}

	}
}
