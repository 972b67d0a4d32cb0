using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TheBrain.KSNeuronLib
{
    /// <summary>
    /// A neuron of the brain. Its Key is the word it stands for, empty while it has none.
    /// </summary>
    public class Neuron
    {
        [XmlAttribute, DefaultValue("")]
        public string Key = "";

        /// <summary>
        /// The outgoing synapses. They are only changed by the brain, under a lock on the list.
        /// </summary>
        [XmlElement("Synapse")]
        public List<Synapse> Synapses = new List<Synapse>();

        /// <summary>
        /// Position in the brain's grid, in Clusters order.
        /// </summary>
        [XmlIgnore]
        public int Index;

        /// <summary>
        /// Rises each time the neuron fires and decays in every iteration.
        /// </summary>
        [XmlIgnore]
        public double Excitement;

        [XmlIgnore]
        public float Potential;

        /// <summary>
        /// True when the neuron fired in the last iteration.
        /// </summary>
        [XmlIgnore]
        public bool Fired;

        /// <summary>
        /// 1 when the neuron fired, fading towards 0 in the iterations after.
        /// </summary>
        [XmlIgnore]
        public float History;

        [XmlIgnore]
        public int MaxSynapses = 3000;
    }

    /// <summary>
    /// A weighted connection to a target neuron. The file holds the target's index, which
    /// Brain.AfterDeserialization turns back into the reference.
    /// </summary>
    public class Synapse
    {
        private int m_TargetIndex;

        public Synapse()
        {
        }

        public Synapse(Neuron target, float weight)
        {
            Target = target;
            Weight = weight;
        }

        [XmlIgnore]
        public Neuron Target;

        [XmlAttribute("To")]
        public int TargetIndex
        {
            get { return Target != null ? Target.Index : m_TargetIndex; }
            set { m_TargetIndex = value; }
        }

        [XmlAttribute]
        public float Weight;
    }
}
