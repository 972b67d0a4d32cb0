namespace TheBrain.Network
{
    partial class frmFullscreenWordCloud
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cloudControl1 = new Gma.CodeCloud.Controls.CloudControl();
            this.panelFigures = new System.Windows.Forms.Panel();
            this.lblFigures = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panelTwitter = new System.Windows.Forms.FlowLayoutPanel();
            this.picTwitter = new System.Windows.Forms.PictureBox();
            this.lblTweet = new System.Windows.Forms.Label();
            this.timerTwitter = new System.Windows.Forms.Timer(this.components);
            this.panelFigures.SuspendLayout();
            this.panelTwitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTwitter)).BeginInit();
            this.SuspendLayout();
            // 
            // cloudControl1
            // 
            this.cloudControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cloudControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cloudControl1.LayoutType = Gma.CodeCloud.Controls.LayoutType.Spiral;
            this.cloudControl1.Name = "cloudControl1";
            this.cloudControl1.WeightedWords = null;
            this.cloudControl1.Click += new System.EventHandler(this.CloseOnInput);
            // 
            // panelFigures
            // 
            this.panelFigures.BackColor = System.Drawing.Color.Black;
            this.panelFigures.Controls.Add(this.lblFigures);
            this.panelFigures.Controls.Add(this.lblStatus);
            this.panelFigures.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFigures.Name = "panelFigures";
            this.panelFigures.Size = new System.Drawing.Size(800, 28);
            // 
            // lblFigures
            // 
            this.lblFigures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFigures.ForeColor = System.Drawing.Color.LightCyan;
            this.lblFigures.Name = "lblFigures";
            this.lblFigures.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblStatus.ForeColor = System.Drawing.Color.LightCyan;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(300, 28);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelTwitter
            // 
            this.panelTwitter.AutoSize = true;
            this.panelTwitter.Controls.Add(this.picTwitter);
            this.panelTwitter.Controls.Add(this.lblTweet);
            this.panelTwitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTwitter.Name = "panelTwitter";
            this.panelTwitter.Visible = false;
            // 
            // picTwitter
            // 
            this.picTwitter.Image = global::TheBrain.Properties.Resources.twitter;
            this.picTwitter.Name = "picTwitter";
            this.picTwitter.Size = new System.Drawing.Size(48, 48);
            // 
            // lblTweet
            // 
            this.lblTweet.AutoSize = true;
            this.lblTweet.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblTweet.Margin = new System.Windows.Forms.Padding(8, 14, 3, 0);
            this.lblTweet.Name = "lblTweet";
            // 
            // timerTwitter
            // 
            this.timerTwitter.Interval = 10000;
            this.timerTwitter.Tick += new System.EventHandler(this.timerTwitter_Tick);
            // 
            // frmFullscreenWordCloud
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.cloudControl1);
            this.Controls.Add(this.panelTwitter);
            this.Controls.Add(this.panelFigures);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmFullscreenWordCloud";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Your Personal Brain";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CloseOnInput);
            this.panelFigures.ResumeLayout(false);
            this.panelTwitter.ResumeLayout(false);
            this.panelTwitter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTwitter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Gma.CodeCloud.Controls.CloudControl cloudControl1;
        private System.Windows.Forms.Panel panelFigures;
        private System.Windows.Forms.Label lblFigures;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.FlowLayoutPanel panelTwitter;
        private System.Windows.Forms.PictureBox picTwitter;
        private System.Windows.Forms.Label lblTweet;
        private System.Windows.Forms.Timer timerTwitter;
    }
}
