namespace TheBrain
{
    partial class OptionsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cboFontFamily = new System.Windows.Forms.ComboBox();
            this.chkFontBold = new System.Windows.Forms.CheckBox();
            this.chkFontItalics = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numAppWindowSmallSize = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numAppWindowLargeSize = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numFullScreenSmallSize = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numFullScreenLargeSize = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numFullscreenSeconds = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numAutosaveMinutes = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numWordcloudUpdateSeconds = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numMinWordsToDisplay = new System.Windows.Forms.NumericUpDown();
            this.chkSingleStepMode = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTwitterConsumerKey = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTwitterConsumerSecret = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtTwitterAccessToken = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtTwitterAccessTokenSecret = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.numTwitterUpdateSeconds = new System.Windows.Forms.NumericUpDown();
            this.chkDisableSystemSleep = new System.Windows.Forms.CheckBox();
            this.chkDisableSystemScreensaver = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboFontFamily, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkFontBold, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkFontItalics, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.numAppWindowSmallSize, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.numAppWindowLargeSize, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.numFullScreenSmallSize, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.numFullScreenLargeSize, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.numFullscreenSeconds, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.numAutosaveMinutes, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.numWordcloudUpdateSeconds, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.numMinWordsToDisplay, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.chkSingleStepMode, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.txtTwitterConsumerKey, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.txtTwitterConsumerSecret, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.label15, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.txtTwitterAccessToken, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.label16, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.txtTwitterAccessTokenSecret, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.label17, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.numTwitterUpdateSeconds, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.chkDisableSystemSleep, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.chkDisableSystemScreensaver, 1, 18);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel1.RowCount = 19;
            // 
            // cboFontFamily
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "Word cloud font";
            this.cboFontFamily.Name = "cboFontFamily";
            this.cboFontFamily.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // chkFontBold
            // 
            this.chkFontBold.Name = "chkFontBold";
            this.chkFontBold.AutoSize = true;
            this.chkFontBold.Text = "Bold";
            // 
            // chkFontItalics
            // 
            this.chkFontItalics.Name = "chkFontItalics";
            this.chkFontItalics.AutoSize = true;
            this.chkFontItalics.Text = "Italics";
            // 
            // numAppWindowSmallSize
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.Text = "Word size in the window, small";
            this.numAppWindowSmallSize.Name = "numAppWindowSmallSize";
            this.numAppWindowSmallSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numAppWindowSmallSize.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numAppWindowSmallSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numAppWindowLargeSize
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.Text = "Word size in the window, large";
            this.numAppWindowLargeSize.Name = "numAppWindowLargeSize";
            this.numAppWindowLargeSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numAppWindowLargeSize.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numAppWindowLargeSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numFullScreenSmallSize
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.Text = "Word size full screen, small";
            this.numFullScreenSmallSize.Name = "numFullScreenSmallSize";
            this.numFullScreenSmallSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numFullScreenSmallSize.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numFullScreenSmallSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numFullScreenLargeSize
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Text = "Word size full screen, large";
            this.numFullScreenLargeSize.Name = "numFullScreenLargeSize";
            this.numFullScreenLargeSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numFullScreenLargeSize.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numFullScreenLargeSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numFullscreenSeconds
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Text = "Seconds before full screen (0 = never)";
            this.numFullscreenSeconds.Name = "numFullscreenSeconds";
            this.numFullscreenSeconds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numFullscreenSeconds.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numFullscreenSeconds.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // numAutosaveMinutes
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.Text = "Autosave minutes (0 = off)";
            this.numAutosaveMinutes.Name = "numAutosaveMinutes";
            this.numAutosaveMinutes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numAutosaveMinutes.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.numAutosaveMinutes.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // numWordcloudUpdateSeconds
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.Text = "Word cloud update seconds";
            this.numWordcloudUpdateSeconds.Name = "numWordcloudUpdateSeconds";
            this.numWordcloudUpdateSeconds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numWordcloudUpdateSeconds.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numWordcloudUpdateSeconds.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numMinWordsToDisplay
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.Text = "Minimum words to display";
            this.numMinWordsToDisplay.Name = "numMinWordsToDisplay";
            this.numMinWordsToDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numMinWordsToDisplay.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
            this.numMinWordsToDisplay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkSingleStepMode
            // 
            this.chkSingleStepMode.Name = "chkSingleStepMode";
            this.chkSingleStepMode.AutoSize = true;
            this.chkSingleStepMode.Text = "Single step mode";
            // 
            // txtTwitterConsumerKey
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.Text = "Twitter consumer key";
            this.txtTwitterConsumerKey.Name = "txtTwitterConsumerKey";
            this.txtTwitterConsumerKey.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtTwitterConsumerSecret
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.Text = "Twitter consumer secret";
            this.txtTwitterConsumerSecret.Name = "txtTwitterConsumerSecret";
            this.txtTwitterConsumerSecret.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtTwitterAccessToken
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.Text = "Twitter access token";
            this.txtTwitterAccessToken.Name = "txtTwitterAccessToken";
            this.txtTwitterAccessToken.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtTwitterAccessTokenSecret
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.Text = "Twitter access token secret";
            this.txtTwitterAccessTokenSecret.Name = "txtTwitterAccessTokenSecret";
            this.txtTwitterAccessTokenSecret.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // numTwitterUpdateSeconds
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.Text = "Twitter update seconds";
            this.numTwitterUpdateSeconds.Name = "numTwitterUpdateSeconds";
            this.numTwitterUpdateSeconds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numTwitterUpdateSeconds.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numTwitterUpdateSeconds.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // chkDisableSystemSleep
            // 
            this.chkDisableSystemSleep.Name = "chkDisableSystemSleep";
            this.chkDisableSystemSleep.AutoSize = true;
            this.chkDisableSystemSleep.Text = "Disable system sleep while running";
            // 
            // chkDisableSystemScreensaver
            // 
            this.chkDisableSystemScreensaver.Name = "chkDisableSystemScreensaver";
            this.chkDisableSystemScreensaver.AutoSize = true;
            this.chkDisableSystemScreensaver.Text = "Disable screensaver while running";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.cmdCancel);
            this.flowLayoutPanel1.Controls.Add(this.cmdOK);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(90, 28);
            this.cmdCancel.Text = "Cancel";
            // 
            // cmdOK
            // 
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(90, 28);
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // OptionsDialog
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(460, 620);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboFontFamily;
        private System.Windows.Forms.CheckBox chkFontBold;
        private System.Windows.Forms.CheckBox chkFontItalics;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numAppWindowSmallSize;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numAppWindowLargeSize;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numFullScreenSmallSize;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numFullScreenLargeSize;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numFullscreenSeconds;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numAutosaveMinutes;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numWordcloudUpdateSeconds;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numMinWordsToDisplay;
        private System.Windows.Forms.CheckBox chkSingleStepMode;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtTwitterConsumerKey;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtTwitterConsumerSecret;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtTwitterAccessToken;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtTwitterAccessTokenSecret;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numTwitterUpdateSeconds;
        private System.Windows.Forms.CheckBox chkDisableSystemSleep;
        private System.Windows.Forms.CheckBox chkDisableSystemScreensaver;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
    }
}
