namespace TheBrain
{
	partial class frmMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelNeuron = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelFilename = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelAutosave = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOpenNetwork = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileMRU = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSaveNetwork = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExtras = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDeleteUnderperformingSynapses = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.mnuOpenNetwork1 = new System.Windows.Forms.ToolStripButton();
			this.mnuSaveNetwork1 = new System.Windows.Forms.ToolStripButton();
			this.mnuOptions1 = new System.Windows.Forms.ToolStripButton();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tabMain = new TabControlEx();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.ucNetwork1 = new TheBrain.Network.ucNetwork();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.ucNLP1 = new TheBrain.NLP.ucNLP();
			this.ucThink1 = new TheBrain.Think.ucThink();
			this.statusStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tabMain.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
			this.statusStrip1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabelStatus,
			this.toolStripStatusLabelNeuron,
			this.toolStripStatusLabelFilename,
			this.toolStripStatusLabelAutosave});
			this.statusStrip1.Location = new System.Drawing.Point(0, 656);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(929, 22);
			this.statusStrip1.TabIndex = 20;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabelStatus
			// 
			this.toolStripStatusLabelStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
			this.toolStripStatusLabelStatus.Size = new System.Drawing.Size(770, 17);
			this.toolStripStatusLabelStatus.Spring = true;
			this.toolStripStatusLabelStatus.Text = "Status";
			this.toolStripStatusLabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabelNeuron
			// 
			this.toolStripStatusLabelNeuron.AutoToolTip = true;
			this.toolStripStatusLabelNeuron.Name = "toolStripStatusLabelNeuron";
			this.toolStripStatusLabelNeuron.Size = new System.Drawing.Size(42, 17);
			this.toolStripStatusLabelNeuron.Text = "Neuron";
			// 
			// toolStripStatusLabelFilename
			// 
			this.toolStripStatusLabelFilename.Name = "toolStripStatusLabelFilename";
			this.toolStripStatusLabelFilename.Size = new System.Drawing.Size(49, 17);
			this.toolStripStatusLabelFilename.Text = "Filename";
			// 
			// toolStripStatusLabelAutosave
			// 
			this.toolStripStatusLabelAutosave.Name = "toolStripStatusLabelAutosave";
			this.toolStripStatusLabelAutosave.Size = new System.Drawing.Size(53, 17);
			this.toolStripStatusLabelAutosave.Text = "Autosave";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.mnuExtras,
			this.mnuAbout});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(929, 24);
			this.menuStrip1.TabIndex = 21;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuOpenNetwork,
			this.mnuFileMRU,
			this.mnuSaveNetwork,
			this.toolStripMenuItem1,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// mnuOpenNetwork
			// 
			this.mnuOpenNetwork.Image = global::TheBrain.Properties.Resources.folder;
			this.mnuOpenNetwork.Name = "mnuOpenNetwork";
			this.mnuOpenNetwork.Size = new System.Drawing.Size(136, 22);
			this.mnuOpenNetwork.Text = "&Open..";
			// 
			// mnuFileMRU
			// 
			this.mnuFileMRU.Name = "mnuFileMRU";
			this.mnuFileMRU.Size = new System.Drawing.Size(136, 22);
			this.mnuFileMRU.Text = "&Recent Files";
			// 
			// mnuSaveNetwork
			// 
			this.mnuSaveNetwork.Image = global::TheBrain.Properties.Resources.save;
			this.mnuSaveNetwork.Name = "mnuSaveNetwork";
			this.mnuSaveNetwork.Size = new System.Drawing.Size(136, 22);
			this.mnuSaveNetwork.Text = "&Save";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			// 
			// mnuExtras
			// 
			this.mnuExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuDeleteUnderperformingSynapses,
			this.mnuOptions});
			this.mnuExtras.Name = "mnuExtras";
			this.mnuExtras.Size = new System.Drawing.Size(49, 20);
			this.mnuExtras.Text = "&Extras";
			// 
			// mnuDeleteUnderperformingSynapses
			// 
			this.mnuDeleteUnderperformingSynapses.Name = "mnuDeleteUnderperformingSynapses";
			this.mnuDeleteUnderperformingSynapses.Size = new System.Drawing.Size(251, 22);
			this.mnuDeleteUnderperformingSynapses.Text = "Delete underperforming synapses";
			this.mnuDeleteUnderperformingSynapses.Click += new System.EventHandler(this.mnuDeleteUnderperformingSynapses_Click);
			// 
			// mnuOptions
			// 
			this.mnuOptions.Image = global::TheBrain.Properties.Resources.options;
			this.mnuOptions.Name = "mnuOptions";
			this.mnuOptions.Size = new System.Drawing.Size(251, 22);
			this.mnuOptions.Text = "&Options";
			// 
			// mnuAbout
			// 
			this.mnuAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.mnuAbout.Image = global::TheBrain.Properties.Resources.info;
			this.mnuAbout.Name = "mnuAbout";
			this.mnuAbout.Size = new System.Drawing.Size(68, 20);
			this.mnuAbout.Text = "&About";
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuOpenNetwork1,
			this.mnuSaveNetwork1,
			this.mnuOptions1});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 4);
			this.toolStrip1.Size = new System.Drawing.Size(929, 27);
			this.toolStrip1.TabIndex = 22;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// mnuOpenNetwork1
			// 
			this.mnuOpenNetwork1.Image = global::TheBrain.Properties.Resources.folder;
			this.mnuOpenNetwork1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuOpenNetwork1.Name = "mnuOpenNetwork1";
			this.mnuOpenNetwork1.Size = new System.Drawing.Size(104, 20);
			this.mnuOpenNetwork1.Text = "Open Network";
			// 
			// mnuSaveNetwork1
			// 
			this.mnuSaveNetwork1.Image = global::TheBrain.Properties.Resources.save;
			this.mnuSaveNetwork1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuSaveNetwork1.Name = "mnuSaveNetwork1";
			this.mnuSaveNetwork1.Size = new System.Drawing.Size(99, 20);
			this.mnuSaveNetwork1.Text = "Save Network";
			// 
			// mnuOptions1
			// 
			this.mnuOptions1.Image = global::TheBrain.Properties.Resources.options;
			this.mnuOptions1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuOptions1.Name = "mnuOptions1";
			this.mnuOptions1.Size = new System.Drawing.Size(69, 20);
			this.mnuOptions1.Text = "Options";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Location = new System.Drawing.Point(0, 51);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tabMain);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.ucThink1);
			this.splitContainer1.Size = new System.Drawing.Size(929, 605);
			this.splitContainer1.SplitterDistance = 658;
			this.splitContainer1.TabIndex = 24;
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tabPage1);
			this.tabMain.Controls.Add(this.tabPage4);
			this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMain.Location = new System.Drawing.Point(0, 0);
			this.tabMain.Margin = new System.Windows.Forms.Padding(0);
			this.tabMain.Name = "tabMain";
			this.tabMain.Padding = new System.Drawing.Point(0, 0);
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(658, 605);
			this.tabMain.TabIndex = 24;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.ucNetwork1);
			this.tabPage1.Location = new System.Drawing.Point(1, 20);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(658, 584);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Network";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// ucNetwork1
			// 
			this.ucNetwork1.AutosaveAfterMinutes = 0;
			this.ucNetwork1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(157)))), ((int)(((byte)(180)))));
			this.ucNetwork1.Brain = null;
			this.ucNetwork1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucNetwork1.FullscreenAfterSeconds = 0;
			this.ucNetwork1.Location = new System.Drawing.Point(0, 0);
			this.ucNetwork1.MinWordsToDisplay = 1;
			this.ucNetwork1.Name = "ucNetwork1";
			this.ucNetwork1.SingleStepMode = false;
			this.ucNetwork1.Size = new System.Drawing.Size(658, 584);
			this.ucNetwork1.TabIndex = 0;
			this.ucNetwork1.WordcloudUpdateSeconds = 1;
			// 
			// tabPage4
			// 
			this.tabPage4.AutoScroll = true;
			this.tabPage4.Controls.Add(this.ucNLP1);
			this.tabPage4.Location = new System.Drawing.Point(1, 20);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(658, 584);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "NLP";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// ucNLP1
			// 
			this.ucNLP1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucNLP1.Location = new System.Drawing.Point(0, 0);
			this.ucNLP1.Name = "ucNLP1";
			this.ucNLP1.Size = new System.Drawing.Size(658, 584);
			this.ucNLP1.TabIndex = 0;
			// 
			// ucThink1
			// 
			this.ucThink1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.ucThink1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucThink1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ucThink1.Location = new System.Drawing.Point(0, 0);
			this.ucThink1.Name = "ucThink1";
			this.ucThink1.Size = new System.Drawing.Size(267, 605);
			this.ucThink1.TabIndex = 0;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ClientSize = new System.Drawing.Size(929, 678);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(620, 400);
			this.Name = "frmMain";
			this.Text = "The Brain 2014";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.tabMain.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem mnuOpenNetwork;
		public System.Windows.Forms.ToolStripMenuItem mnuSaveNetwork;
		public System.Windows.Forms.ToolStripButton mnuOpenNetwork1;
		public System.Windows.Forms.ToolStripButton mnuSaveNetwork1;
		public System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
		private System.Windows.Forms.ToolStripMenuItem mnuFileMRU;
		private System.Windows.Forms.ToolStripMenuItem mnuExtras;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelNeuron;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TabPage tabPage1;
		public TheBrain.Network.ucNetwork ucNetwork1;
		private System.Windows.Forms.TabPage tabPage4;
		public TheBrain.Think.ucThink ucThink1;
		public TabControlEx tabMain;
		private System.Windows.Forms.ToolStripMenuItem mnuDeleteUnderperformingSynapses;
		private System.Windows.Forms.ToolStripMenuItem mnuAbout;
		private System.Windows.Forms.ToolStripMenuItem mnuOptions;
		private System.Windows.Forms.ToolStripButton mnuOptions1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFilename;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelAutosave;
		public TheBrain.NLP.ucNLP ucNLP1;
	}
}
