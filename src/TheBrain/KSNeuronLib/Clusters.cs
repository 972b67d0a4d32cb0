using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TheBrain.KSNeuronLib
{
    /// <summary>
    /// One row of the brain's square grid.
    /// </summary>
    public class Cluster
    {
        [XmlElement("Neuron")]
        public List<Neuron> Neurons = new List<Neuron>();
    }

    /// <summary>
    /// The rows of the brain, with an index of the neurons that carry a word.
    /// </summary>
    public class Clusters : List<Cluster>
    {
        private Dictionary<string, Neuron> m_Index;

        public int NeuronCount
        {
            get { return this.Sum(c => c.Neurons.Count); }
        }

        /// <summary>
        /// The neuron that carries the word, or null when no neuron carries it.
        /// </summary>
        public Neuron FindNeuronByKey(string key)
        {
            Neuron neuron;
            return key != null && Index.TryGetValue(key, out neuron) ? neuron : null;
        }

        internal Dictionary<string, Neuron> Index
        {
            get
            {
                if (m_Index == null) BuildIndex();
                return m_Index;
            }
        }

        internal void BuildIndex()
        {
            var index = new Dictionary<string, Neuron>();
            foreach (var neuron in this.SelectMany(c => c.Neurons).Where(n => n.Key != ""))
                index[neuron.Key] = neuron;
            m_Index = index;
        }
    }
}
