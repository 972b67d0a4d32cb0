using System;
using System.Linq;
using System.Windows.Forms;

namespace TheBrain.KSNeuronLib
{
    /// <summary>
    /// Shows one neuron: its word, excitement, potential, synapses and the words it is most
    /// strongly wired to, refreshed on a timer while the brain runs.
    /// </summary>
    public partial class ucNeuronMonitor : UserControl
    {
        private Neuron m_Neuron;
        private bool m_Dreaming;

        public ucNeuronMonitor()
        {
            InitializeComponent();
            ShowNeuron();
        }

        public Neuron Neuron
        {
            get { return m_Neuron; }
            set
            {
                m_Neuron = value;
                ShowNeuron();
            }
        }

        public bool Dreaming
        {
            get { return m_Dreaming; }
            set
            {
                m_Dreaming = value;
                lblDreaming.Visible = value;
            }
        }

        public void Start()
        {
            timer1.Enabled = true;
        }

        public void Stop()
        {
            timer1.Enabled = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            ShowNeuron();
        }

        private void ShowNeuron()
        {
            var neuron = m_Neuron;
            if (neuron == null)
            {
                lblWord.Text = "";
                lblValues.Text = "Click a neuron or a word.";
                lstAssociations.Items.Clear();
                return;
            }

            Synapse[] synapses;
            lock (neuron.Synapses)
                synapses = neuron.Synapses.ToArray();

            lblWord.Text = neuron.Key == "" ? "(no word)" : neuron.Key;
            lblValues.Text = "Excitement " + neuron.Excitement.ToString("n2") + "   Potential " + neuron.Potential.ToString("n2")
                + "   Synapses " + synapses.Length.ToString("n0");

            var associations = synapses.Where(s => s.Target.Key != "").OrderByDescending(s => s.Weight).Take(20)
                .Select(s => s.Target.Key + "  (" + s.Weight.ToString("n2") + ")").ToArray();
            if (!associations.SequenceEqual(lstAssociations.Items.Cast<string>()))
            {
                lstAssociations.BeginUpdate();
                lstAssociations.Items.Clear();
                lstAssociations.Items.AddRange(associations);
                lstAssociations.EndUpdate();
            }
        }
    }
}
