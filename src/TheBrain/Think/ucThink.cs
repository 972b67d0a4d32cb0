using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TheBrain.KSNeuronLib;
using TheBrain.NLP;

namespace TheBrain.Think
{
    /// <summary>
    /// The Think panel: the words typed here are stimulated after each iteration of the brain, so
    /// the words wired to them light up too. Below it the neuron monitor.
    /// </summary>
    public partial class ucThink : UserControl
    {
        private Brain m_Brain;
        // Replaced, never changed, when the text changes: the brain's thread reads it.
        private volatile HashSet<string> m_InputWords = new HashSet<string>();

        public ucThink()
        {
            InitializeComponent();
        }

        public void ApplySettings()
        {
            txtInput.Font = BrainSettings.WordCloudFont();
            // Mono gives the docked box its one-line height again when the font changes.
            splitContainer1.Panel1.PerformLayout();
        }

        /// <summary>
        /// Whether the word is one of those typed; safe to call from the brain's thread.
        /// </summary>
        public bool IsInputWord(string word)
        {
            return m_InputWords.Contains(word);
        }

        /// <summary>
        /// Follows the network's current brain.
        /// </summary>
        public void InitializeEvents()
        {
            if (m_Brain != null) m_Brain.IterationFinished -= Brain_IterationFinished;
            m_Brain = Program.Brain;
            if (m_Brain != null) m_Brain.IterationFinished += Brain_IterationFinished;
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            m_InputWords = new HashSet<string>(Tokenizer.SplitWords(txtInput.Text));
        }

        private void Brain_IterationFinished(object sender, EventArgs e)
        {
            var brain = (Brain)sender;
            foreach (var word in m_InputWords)
            {
                var neuron = brain.Clusters.FindNeuronByKey(word);
                if (neuron != null) brain.Stimulate(neuron);
            }
        }
    }
}
