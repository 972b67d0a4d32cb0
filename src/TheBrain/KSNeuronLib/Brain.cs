using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

namespace TheBrain.KSNeuronLib
{
    /// <summary>
    /// A spiking neural network associating words: what fires together, wires together.
    /// A neuron fires when its potential reaches globals.GlobalThreshold: spontaneously, at a rate
    /// scaled by globals.AutoFireFactor, when stimulated from outside, or from the synapses of the
    /// neurons that fired in the iteration before. A synapse whose source fired just before its
    /// target is strengthened, one whose target did not follow fades, and neurons that fire in
    /// the same iteration get wired.
    /// </summary>
    public class Brain : IDisposable
    {
        private const float InitialWeight = 0.2f;
        private const float LearningRate = 0.1f;
        private const float Forgetting = 0.001f;
        private const float MaxWeight = 2.0f;
        private const float MaxOutput = 5.0f;
        private const float PotentialLeak = 0.8f;
        private const double ExcitementDecay = 0.95;
        private const double MinExcitement = 0.01;
        private const float HistoryDecay = 0.9f;
        // Chance of a neuron to fire spontaneously in one iteration at auto fire factor 1.
        private const double SpontaneousRate = 0.0002;
        private const int InitialSynapses = 3;
        // Up to this many neurons firing together are all wired with each other; of a larger
        // crowd each neuron is wired with a few chosen at random.
        private const int MaxWiredGroup = 32;
        private const int MaxNewSynapses = 4;

        private readonly object m_SyncRoot = new object();
        private readonly object m_RunLock = new object();
        private readonly Random m_Random = new Random();
        private Neuron[] m_Neurons = new Neuron[0];
        private List<Neuron> m_Fired = new List<Neuron>();
        private volatile bool m_Cancel;
        private volatile bool m_IsRunning;
        private volatile bool m_Sleeping;
        private int m_ConnectionCount;
        private double m_TotalEmphasis;
        private int m_FiredNeuronsCount;

        public event EventHandler RunStarted;
        public event EventHandler IterationFinished;
        public event EventHandler RunStopped;

        [XmlAttribute]
        public long Iteration { get; set; }

        /// <summary>
        /// Seconds of all finished runs.
        /// </summary>
        [XmlAttribute("SecondsRun")]
        public double m_SecondsRun;

        /// <summary>
        /// The brain's auto fire level is the one the network runs with, so it is kept in the file.
        /// </summary>
        [XmlAttribute]
        public double AutoFireFactor
        {
            get { return globals.AutoFireFactor; }
            set { globals.AutoFireFactor = value; }
        }

        public Clusters Clusters { get; set; } = new Clusters();

        public bool IsRunning
        {
            get { return m_IsRunning; }
        }

        public int ConnectionCount
        {
            get { return m_ConnectionCount; }
        }

        /// <summary>
        /// The summed weight of all synapses.
        /// </summary>
        public double TotalEmphasis
        {
            get { return m_TotalEmphasis; }
        }

        public int CachedNeuronCount
        {
            get { return m_Neurons.Length; }
        }

        /// <summary>
        /// The number of neurons that fired in the last iteration.
        /// </summary>
        public int FiredNeuronsCount
        {
            get { return m_FiredNeuronsCount; }
        }

        /// <summary>
        /// Builds count neurons without words as a square grid, row by row, each with a few
        /// synapses to nearby neurons.
        /// </summary>
        public void InitBrain(int count)
        {
            lock (m_SyncRoot)
            {
                int side = (int)Math.Ceiling(Math.Sqrt(count));
                Clusters = new Clusters();
                for (int row = 0; row * side < count; row++)
                {
                    var cluster = new Cluster();
                    for (int col = 0; col < side && row * side + col < count; col++)
                        cluster.Neurons.Add(new Neuron());
                    Clusters.Add(cluster);
                }
                Iteration = 0;
                m_SecondsRun = 0;
                AfterDeserialization();

                foreach (var neuron in m_Neurons)
                {
                    for (int i = 0; i < InitialSynapses; i++)
                    {
                        int row = (neuron.Index / side + m_Random.Next(-2, 3) + side) % side;
                        int col = (neuron.Index % side + m_Random.Next(-2, 3) + side) % side;
                        int target = row * side + col;
                        if (target < count && target != neuron.Index)
                            Connect(neuron, m_Neurons[target]);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds what the file does not hold: the neuron order, the synapses' targets, the
        /// index of the words and the counts.
        /// </summary>
        public void AfterDeserialization()
        {
            lock (m_SyncRoot)
            {
                m_Neurons = Clusters.SelectMany(c => c.Neurons).ToArray();
                for (int i = 0; i < m_Neurons.Length; i++)
                    m_Neurons[i].Index = i;
                foreach (var synapse in m_Neurons.SelectMany(n => n.Synapses))
                    synapse.Target = m_Neurons[synapse.TargetIndex];
                CountSynapses();
                Clusters.BuildIndex();
                m_Fired.Clear();
            }
        }

        private void CountSynapses()
        {
            m_ConnectionCount = m_Neurons.Sum(n => n.Synapses.Count);
            m_TotalEmphasis = m_Neurons.Sum(n => n.Synapses.Sum(s => (double)s.Weight));
        }

        /// <summary>
        /// Gives the word a free neuron, chosen at random; null when every neuron has a word.
        /// </summary>
        public Neuron AddWord(string word)
        {
            lock (m_SyncRoot)
            {
                var free = m_Neurons.Where(n => n.Key == "").ToList();
                if (free.Count == 0) return null;
                var neuron = free[m_Random.Next(free.Count)];
                neuron.Key = word;
                Clusters.Index[word] = neuron;
                return neuron;
            }
        }

        private void Connect(Neuron source, Neuron target)
        {
            if (source.Synapses.Count >= source.MaxSynapses || source.Synapses.Any(s => s.Target == target)) return;
            lock (source.Synapses)
                source.Synapses.Add(new Synapse(target, InitialWeight));
            m_ConnectionCount++;
            m_TotalEmphasis += InitialWeight;
        }

        /// <summary>
        /// Makes the neuron fire in the next iteration, unless the brain sleeps: then it only
        /// follows its own firing.
        /// </summary>
        public void Stimulate(Neuron neuron)
        {
            if (!m_Sleeping)
                neuron.Potential = Math.Max(neuron.Potential, globals.GlobalThreshold);
        }

        public void GoToSleep()
        {
            m_Sleeping = true;
        }

        public void WakeUp()
        {
            m_Sleeping = false;
        }

        /// <summary>
        /// One iteration. It leaves Iteration to the caller.
        /// </summary>
        public void Process()
        {
            lock (m_SyncRoot)
            {
                float threshold = globals.GlobalThreshold;

                // The neurons that fired in the last iteration pass their weights on; a neuron
                // that fired itself then takes no input. The strengthened synapses of a neuron
                // share a limited output, so a word wired to many words passes little to each.
                foreach (var source in m_Fired)
                {
                    float learned = source.Synapses.Where(s => s.Weight > InitialWeight).Sum(s => s.Weight);
                    float share = learned > MaxOutput ? MaxOutput / learned : 1;
                    foreach (var synapse in source.Synapses)
                        if (!synapse.Target.Fired)
                            synapse.Target.Potential += synapse.Weight * share;
                }

                double expected = m_Neurons.Length * SpontaneousRate * globals.AutoFireFactor;
                int spontaneous = (int)expected + (m_Random.NextDouble() < expected - Math.Floor(expected) ? 1 : 0);
                for (int i = 0; i < spontaneous; i++)
                    m_Neurons[m_Random.Next(m_Neurons.Length)].Potential = threshold;

                var fired = new List<Neuron>();
                foreach (var neuron in m_Neurons)
                {
                    neuron.Fired = neuron.Potential >= threshold;
                    if (neuron.Fired)
                    {
                        fired.Add(neuron);
                        neuron.Potential = 0;
                        neuron.Excitement += 1;
                        neuron.History = 1;
                    }
                    else
                        neuron.Potential *= PotentialLeak;

                    neuron.Excitement *= ExcitementDecay;
                    if (neuron.Excitement < MinExcitement) neuron.Excitement = 0;
                    neuron.History *= HistoryDecay;
                }

                // A synapse whose source fired just before its target is strengthened; one whose
                // target did not follow fades a little, so a word that is fired again and again
                // does not get wired to whatever happens to fire after it. A target that fired
                // together with its source keeps its weight.
                var firedBefore = new HashSet<Neuron>(m_Fired);
                foreach (var source in m_Fired)
                    foreach (var synapse in source.Synapses)
                    {
                        if (!synapse.Target.Fired && firedBefore.Contains(synapse.Target)) continue;
                        float weight = synapse.Target.Fired ? Math.Min(MaxWeight, synapse.Weight + LearningRate)
                            : Math.Max(0, synapse.Weight - Forgetting);
                        m_TotalEmphasis += weight - synapse.Weight;
                        synapse.Weight = weight;
                    }

                // Neurons that fire together get wired.
                bool allPairs = fired.Count <= MaxWiredGroup;
                foreach (var source in fired)
                    for (int i = 0; i < (allPairs ? fired.Count : MaxNewSynapses); i++)
                    {
                        var target = allPairs ? fired[i] : fired[m_Random.Next(fired.Count)];
                        if (target != source) Connect(source, target);
                    }

                m_Fired = fired;
                m_FiredNeuronsCount = fired.Count;
            }
        }

        /// <summary>
        /// Forgets which neurons fired and their potentials; with resetExcitement also their
        /// excitement.
        /// </summary>
        public void ResetFireStates(bool resetExcitement)
        {
            lock (m_SyncRoot)
            {
                foreach (var neuron in m_Neurons)
                {
                    neuron.Potential = 0;
                    neuron.Fired = false;
                    neuron.History = 0;
                    if (resetExcitement) neuron.Excitement = 0;
                }
                m_Fired.Clear();
                m_FiredNeuronsCount = 0;
            }
        }

        /// <summary>
        /// The neurons with a word that are excited, most excited first.
        /// </summary>
        public IEnumerable<Neuron> GetSortedExcitedNeurons()
        {
            return Clusters.Index.Values.Where(n => n.Excitement > 0).OrderByDescending(n => n.Excitement).ToList();
        }

        /// <summary>
        /// Deletes the synapses that learning did not strengthen: those whose weight is no more
        /// than a new synapse's. Synapses between words taught together stay.
        /// </summary>
        public void DeleteUnderperformingSynapses()
        {
            lock (m_SyncRoot)
            {
                foreach (var neuron in m_Neurons)
                    lock (neuron.Synapses)
                        neuron.Synapses.RemoveAll(s => s.Weight <= InitialWeight);
                CountSynapses();
            }
        }

        /// <summary>
        /// Runs iteration after iteration on a background thread until Cancel.
        /// </summary>
        public void Run()
        {
            lock (m_RunLock)
            {
                m_Cancel = false;
                // A run that was cancelled but has not stopped yet just goes on.
                if (m_IsRunning) return;
                m_IsRunning = true;
            }
            new Thread(RunLoop) { IsBackground = true, Name = "Brain" }.Start();
        }

        private void RunLoop()
        {
            DateTime started = DateTime.Now;
            RunStarted?.Invoke(this, EventArgs.Empty);
            while (true)
            {
                lock (m_RunLock)
                {
                    if (m_Cancel)
                    {
                        m_SecondsRun += (DateTime.Now - started).TotalSeconds;
                        m_IsRunning = false;
                        break;
                    }
                }
                Process();
                Iteration++;
                IterationFinished?.Invoke(this, EventArgs.Empty);
            }
            RunStopped?.Invoke(this, EventArgs.Empty);
        }

        public void Cancel()
        {
            m_Cancel = true;
        }

        public void ResetCancel()
        {
            m_Cancel = false;
        }

        public void Clear()
        {
            lock (m_SyncRoot)
            {
                Clusters.Clear();
                AfterDeserialization();
            }
        }

        public void SerializeDataXML(string fileName)
        {
            lock (m_SyncRoot)
                using (var stream = File.Create(fileName))
                    new XmlSerializer(typeof(Brain)).Serialize(stream, this);
        }

        public static Brain DeSerializeDataXML(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
                return (Brain)new XmlSerializer(typeof(Brain)).Deserialize(stream);
        }

        public void Dispose()
        {
            Cancel();
        }
    }
}
