/*
 * Shows the word cloud on the whole primary screen, with a strip of run figures and a status text
 * at the bottom and a tweet panel at the top. The cloud copies its palette and back colour from
 * the main window's cloud tab and takes its font and full-screen sizes from BrainSettings. Setting
 * WeightedWords passes the words to the cloud, then lets the wallpaper controller check its image.
 * ShowTwitterLogo shows the tweet panel and starts a timer whose tick hides it again; CanTweet
 * stays false until then.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gma.CodeCloud.Controls.TextAnalyses.Processing;
using KS.Common;

namespace TheBrain.Network
{
    /// <summary>
    /// The word cloud over the whole screen, with the run's figures, on the pictures of the
    /// WallPapers folder. A key press or a click closes it.
    /// </summary>
    public partial class frmFullscreenWordCloud : Form
    {
        /// <summary>
        /// Works on this form's cloud control; it loads its filenames once the form is shown and is
        /// disposed with the form.
        /// </summary>
        private readonly WallPaperController m_WallPaperController;
        private long m_Iterations;
        private int m_Connections;
        private double m_Emphasis;
        private int m_Neurons;
        private double m_IPS;
        private double m_RunTime;

        public frmFullscreenWordCloud()
        {
            InitializeComponent();
            // Always the primary screen, wherever the main window is.
            Bounds = Screen.PrimaryScreen.Bounds;
            var tabCloud = Program.fMainForm.ucNetwork1.cloudControl1;
            cloudControl1.Palette = tabCloud.Palette;
            cloudControl1.BackColor = tabCloud.BackColor;
            cloudControl1.Font = BrainSettings.WordCloudFont();
            cloudControl1.MinFontSize = BrainSettings.WordCloudFullScreenSmallSize;
            cloudControl1.MaxFontSize = BrainSettings.WordCloudFullScreenLargeSize;
            m_WallPaperController = new WallPaperController(cloudControl1);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_WallPaperController.InvokeLoadFilenames();
        }

        public IEnumerable<IWord> WeightedWords
        {
            get { return cloudControl1.WeightedWords; }
            set
            {
                cloudControl1.WeightedWords = value;
                m_WallPaperController.CheckLoadImage();
            }
        }

        /// <summary>
        /// Each figure setter rewrites the whole line, so setting all six formats it six times.
        /// </summary>
        public long Iterations
        {
            get { return m_Iterations; }
            set { m_Iterations = value; ShowFigures(); }
        }

        public int Connections
        {
            get { return m_Connections; }
            set { m_Connections = value; ShowFigures(); }
        }

        public double Emphasis
        {
            get { return m_Emphasis; }
            set { m_Emphasis = value; ShowFigures(); }
        }

        public int Neurons
        {
            get { return m_Neurons; }
            set { m_Neurons = value; ShowFigures(); }
        }

        public double IPS
        {
            get { return m_IPS; }
            set { m_IPS = value; ShowFigures(); }
        }

        public double RunTime
        {
            get { return m_RunTime; }
            set { m_RunTime = value; ShowFigures(); }
        }

        private void ShowFigures()
        {
            // Counts use "n0", so 1234567 iterations show as "1,234,567" in an English culture;
            // emphasis keeps two decimals.
            lblFigures.Text = "Iteration " + m_Iterations.ToString("n0") + "  (" + m_IPS.ToString("n0") + " ips)     Neurons "
                + m_Neurons.ToString("n0") + "     Synapses " + m_Connections.ToString("n0") + "     Emphasis "
                + m_Emphasis.ToString("n2") + "     " + Strings.FormatSekunden2hms(m_RunTime);
        }

        public void ShowStatus(string status)
        {
            lblStatus.Text = status;
        }

        /// <summary>
        /// No tweet while the logo of the last one is shown.
        /// </summary>
        public bool CanTweet
        {
            get { return !timerTwitter.Enabled; }
        }

        public void ShowTwitterLogo(string text)
        {
            lblTweet.Text = text;
            panelTwitter.Visible = true;
            // The designer sets the timer to 10000 ms, so the panel stays for about ten seconds.
            timerTwitter.Start();
        }

        private void timerTwitter_Tick(object sender, EventArgs e)
        {
            // Stopping the timer is what makes CanTweet true again.
            timerTwitter.Stop();
            panelTwitter.Visible = false;
        }

        private void CloseOnInput(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The designer components include the tweet timer, so disposing them stops it as
                // well.
                m_WallPaperController.Dispose();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
