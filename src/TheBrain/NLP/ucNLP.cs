using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TheBrain.KSNeuronLib;

namespace TheBrain.NLP
{
    /// <summary>
    /// The NLP tab: teaches the words of a text to the brain. The words of each sentence fire
    /// together for a few iterations, so the brain's learning rule wires them together.
    /// </summary>
    public partial class ucNLP : UserControl
    {
        private const int TeachIterations = 10;
        private bool m_Cancel;

        public ucNLP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stops teaching that is under way.
        /// </summary>
        public void CloseControl()
        {
            m_Cancel = true;
        }

        private void cmdTeach_Click(object sender, EventArgs e)
        {
            var sentences = Tokenizer.SplitSentences(txtText.Text).Select(Tokenizer.SplitWords).Where(s => s.Count > 0).ToList();
            var network = Program.fMainForm.ucNetwork1;
            var brain = network.Brain;

            if (sentences.Count == 0)
            {
                Program.ErrMsgBox("Please enter a text to teach.");
                return;
            }
            if (brain == null && !chkNewBrain.Checked)
            {
                Program.ErrMsgBox("There is no brain yet: build or open one, or tick New brain.");
                return;
            }
            if (brain != null && brain.IsRunning)
            {
                Program.ErrMsgBox("Please stop the brain first.");
                return;
            }

            if (chkNewBrain.Checked)
            {
                // Four neurons for each distinct word leave room for the words of later texts.
                int side = (int)Math.Ceiling(Math.Sqrt(4 * sentences.SelectMany(s => s).Distinct().Count()));
                brain = new Brain();
                brain.InitBrain(side * side);
                network.Brain = brain;
                network.ResetLastFilename();
            }

            Teach(brain, sentences);
            network.SetModified();
            network.ShowIterationStatus();
            Program.BrainControl.Invalidate();
            Program.fMainForm.EnableControls();
            Program.fMainForm.ShowStatus();
        }

        private void Teach(Brain brain, List<List<string>> sentences)
        {
            m_Cancel = false;
            cmdTeach.Enabled = false;
            // Teaching stimulates from outside, which a dreaming brain would ignore. Only the
            // sentence's words may fire: no other neuron reaches the threshold or fires on its own,
            // so words of other sentences that are wired to them are not drawn in.
            brain.WakeUp();
            float threshold = globals.GlobalThreshold;
            double autoFireFactor = globals.AutoFireFactor;
            globals.GlobalThreshold = float.MaxValue;
            globals.AutoFireFactor = 0;
            try
            {
                for (int i = 0; i < sentences.Count && !m_Cancel; i++)
                {
                    Program.fMainForm.ShowStatus("Teaching sentence " + (i + 1).ToString("n0") + " of " + sentences.Count.ToString("n0") + "..", true);
                    var neurons = sentences[i].Distinct()
                        .Select(word => brain.Clusters.FindNeuronByKey(word) ?? (chkNewWords.Checked ? brain.AddWord(word) : null))
                        .Where(n => n != null).ToList();
                    for (int k = 0; k < TeachIterations; k++)
                    {
                        neurons.ForEach(brain.Stimulate);
                        brain.Process();
                        brain.Iteration++;
                    }
                    // What still fires must not wire this sentence to the next one.
                    brain.ResetFireStates(false);
                    Application.DoEvents();
                }
            }
            finally
            {
                globals.GlobalThreshold = threshold;
                globals.AutoFireFactor = autoFireFactor;
            }
            if (Program.fMainForm.ucNetwork1.chkSleep.Checked) brain.GoToSleep();
            cmdTeach.Enabled = true;
        }
    }
}
