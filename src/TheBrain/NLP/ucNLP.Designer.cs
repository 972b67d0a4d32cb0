namespace TheBrain.NLP
{
    partial class ucNLP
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cmdTeach = new System.Windows.Forms.Button();
            this.chkNewBrain = new System.Windows.Forms.CheckBox();
            this.chkNewWords = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new System.Windows.Forms.Padding(4);
            this.lblInfo.Size = new System.Drawing.Size(658, 40);
            this.lblInfo.Text = "Paste a text to teach the brain its words.\r\nThe words of each sentence fire together: what fires together, wires together.";
            // 
            // txtText
            // 
            this.txtText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.cmdTeach);
            this.flowLayoutPanel1.Controls.Add(this.chkNewBrain);
            this.flowLayoutPanel1.Controls.Add(this.chkNewWords);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(4);
            // 
            // cmdTeach
            // 
            this.cmdTeach.Name = "cmdTeach";
            this.cmdTeach.Size = new System.Drawing.Size(120, 30);
            this.cmdTeach.Text = "Teach";
            this.cmdTeach.UseVisualStyleBackColor = true;
            this.cmdTeach.Click += new System.EventHandler(this.cmdTeach_Click);
            // 
            // chkNewBrain
            // 
            this.chkNewBrain.AutoSize = true;
            this.chkNewBrain.Checked = true;
            this.chkNewBrain.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
            this.chkNewBrain.Name = "chkNewBrain";
            this.chkNewBrain.Text = "New brain";
            this.chkNewBrain.UseVisualStyleBackColor = true;
            // 
            // chkNewWords
            // 
            this.chkNewWords.AutoSize = true;
            this.chkNewWords.Checked = true;
            this.chkNewWords.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
            this.chkNewWords.Name = "chkNewWords";
            this.chkNewWords.Text = "New words";
            this.chkNewWords.UseVisualStyleBackColor = true;
            // 
            // ucNLP
            // 
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.lblInfo);
            this.Name = "ucNLP";
            this.Size = new System.Drawing.Size(658, 584);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button cmdTeach;
        public System.Windows.Forms.CheckBox chkNewBrain;
        public System.Windows.Forms.CheckBox chkNewWords;
    }
}
