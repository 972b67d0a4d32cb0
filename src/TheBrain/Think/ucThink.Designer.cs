namespace TheBrain.Think
{
    partial class ucThink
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.lblThink = new System.Windows.Forms.Label();
            this.ucNeuronMonitor1 = new TheBrain.KSNeuronLib.ucNeuronMonitor();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.txtInput);
            this.splitContainer1.Panel1.Controls.Add(this.lblThink);
            this.splitContainer1.Panel2.Controls.Add(this.ucNeuronMonitor1);
            this.splitContainer1.Size = new System.Drawing.Size(267, 605);
            this.splitContainer1.SplitterDistance = 300;
            // 
            // txtInput
            // 
            this.txtInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInput.Multiline = true;
            this.txtInput.Name = "txtInput";
            this.txtInput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInput.TextChanged += new System.EventHandler(this.txtInput_TextChanged);
            // 
            // lblThink
            // 
            this.lblThink.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblThink.Name = "lblThink";
            this.lblThink.Padding = new System.Windows.Forms.Padding(2, 4, 2, 2);
            this.lblThink.Size = new System.Drawing.Size(267, 22);
            this.lblThink.Text = "Think about:";
            // 
            // ucNeuronMonitor1
            // 
            this.ucNeuronMonitor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNeuronMonitor1.Name = "ucNeuronMonitor1";
            // 
            // ucThink
            // 
            this.Controls.Add(this.splitContainer1);
            this.Name = "ucThink";
            this.Size = new System.Drawing.Size(267, 605);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.Label lblThink;
        public TheBrain.KSNeuronLib.ucNeuronMonitor ucNeuronMonitor1;
    }
}
