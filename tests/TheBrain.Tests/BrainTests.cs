using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TheBrain.KSNeuronLib;
using TheBrain.Network;
using Xunit;

namespace TheBrain.Tests
{
    public class BrainTests
    {
        internal static Brain Build(frmMain form, int neurons)
        {
            form.tabMain.SelectedIndex = 0;
            Ui.Find<SquareNumberInputControl>(form.ucNetwork1, "txtNeurons").Value = neurons;
            Ui.Find<Button>(form.ucNetwork1, "cmdBuildNetwork").PerformClick();
            return Program.Brain;
        }

        [Fact]
        public void BuildNetworkMakesASquareGridWithSynapsesAndStepAddsAnIteration()
        {
            using (var form = Ui.StartMainForm())
            {
                var brain = Build(form, 10000);

                Assert.Equal(10000, brain.CachedNeuronCount);
                Assert.Equal(100, brain.Clusters.Count);
                Assert.All(brain.Clusters, c => Assert.Equal(100, c.Neurons.Count));
                Assert.True(brain.ConnectionCount > 0);
                Assert.Equal(0, brain.Iteration);
                Assert.Equal(10000.ToString("n0"), Ui.Find<Label>(form.ucNetwork1, "lblNeuronsValue").Text);
                Assert.Same(brain, form.ucNetwork1.brainControl1.brain);

                Ui.Find<Button>(form.ucNetwork1, "cmdNextStep").PerformClick();
                Assert.Equal(1, brain.Iteration);
                Assert.Equal("1", Ui.Find<Label>(form.ucNetwork1, "lblIterationValue").Text);
            }
        }

        [Fact]
        public void RunAndStopRaiseTheEventsAndCountIterations()
        {
            using (var form = Ui.StartMainForm())
            {
                var brain = Build(form, 400);
                int started = 0, finished = 0, stopped = 0;
                brain.RunStarted += (s, e) => started++;
                brain.IterationFinished += (s, e) => finished++;
                brain.RunStopped += (s, e) => stopped++;
                var cmdRun = Ui.Find<Button>(form.ucNetwork1, "cmdRun");

                cmdRun.PerformClick();
                Assert.True(brain.IsRunning);
                Assert.True(Ui.WaitFor(() => brain.Iteration >= 20 && cmdRun.Text == "Stop"));
                cmdRun.PerformClick();
                Assert.True(Ui.WaitFor(() => !brain.IsRunning && cmdRun.Text == "Run !"));

                Assert.Equal(1, started);
                Assert.Equal(1, stopped);
                Assert.Equal(finished, brain.Iteration);
                Assert.True(brain.m_SecondsRun > 0);
                Assert.True(form.ucNetwork1.NeedsSave);
            }
        }

        [Fact]
        public void SaveAndReopenKeepNeuronsWordsSynapsesAndRun()
        {
            string file = Path.Combine(Path.GetTempPath(), "brain-test-" + Path.GetRandomFileName() + ".brain");
            using (var form = Ui.StartMainForm())
            {
                var brain = Build(form, 100);
                brain.AddWord("cat");
                brain.SerializeDataXML(file);
                form.OpenMRUFile(file);
                brain = Program.Brain;
                brain.Iteration = 1234;
                brain.m_SecondsRun = 3690;
                brain.AutoFireFactor = 0.4;
                Assert.True(form.ucNetwork1.SaveNetworkFile(false));
                int connections = brain.ConnectionCount;
                double emphasis = brain.TotalEmphasis;
                var catSynapses = brain.Clusters.FindNeuronByKey("cat").Synapses.Select(s => s.Target.Index).ToList();
                int catIndex = brain.Clusters.FindNeuronByKey("cat").Index;

                form.OpenMRUFile(file);
                var reopened = Program.Brain;
                Assert.NotSame(brain, reopened);
                Assert.Equal(100, reopened.CachedNeuronCount);
                Assert.Equal(connections, reopened.ConnectionCount);
                Assert.Equal(emphasis, reopened.TotalEmphasis, 3);
                Assert.Equal(1234, reopened.Iteration);
                Assert.Equal(3690, reopened.m_SecondsRun);
                Assert.Equal(0.4, reopened.AutoFireFactor);
                Assert.Equal("low", Ui.Find<ComboBox>(form.ucNetwork1, "cboAutoFire").Text);
                var cat = reopened.Clusters.FindNeuronByKey("cat");
                Assert.Equal(catIndex, cat.Index);
                Assert.Equal(catSynapses, cat.Synapses.Select(s => s.Target.Index));
                Assert.Equal("01:01:30", Ui.Find<Label>(form.ucNetwork1, "lblRunTime").Text);
            }
            File.Delete(file);
        }

        [Fact]
        public void OpeningAFileThatIsNoBrainShowsAnErrorAndDropsIt()
        {
            string file = Path.Combine(Path.GetTempPath(), "brain-test-" + Path.GetRandomFileName() + ".brain");
            File.WriteAllText(file, "no brain");
            using (var form = Ui.StartMainForm())
            {
                var recent = Ui.MenuItem(form, "mnuFileMRU");
                form.mruManager.Add(file);
                Assert.Contains(recent.DropDownItems.Cast<ToolStripItem>(), i => i.ToolTipText == file);

                int dialogs = Ui.AnswerDialogs(DialogResult.OK, () => form.OpenMRUFile(file));

                Assert.Equal(1, dialogs);
                Assert.Null(Program.Brain);
                Assert.DoesNotContain(recent.DropDownItems.Cast<ToolStripItem>(), i => i.ToolTipText == file);
            }
            File.Delete(file);
        }

        [Fact]
        public void ClosingAfterARunAsksToSave()
        {
            var form = Ui.StartMainForm();
            var brain = Build(form, 400);
            Ui.Find<Button>(form.ucNetwork1, "cmdRun").PerformClick();
            Assert.True(Ui.WaitFor(() => brain.Iteration > 10));

            int dialogs = Ui.AnswerDialogs(DialogResult.No, form.Close);

            Assert.Equal(1, dialogs);
            Assert.True(form.IsDisposed);
            Assert.True(Ui.WaitFor(() => !brain.IsRunning));
        }

        [Fact]
        public void AutosaveRewritesTheFileWhileRunning()
        {
            string file = Path.Combine(Path.GetTempPath(), "brain-test-" + Path.GetRandomFileName() + ".brain");
            using (var form = Ui.StartMainForm())
            {
                Build(form, 100).SerializeDataXML(file);
                form.OpenMRUFile(file);
                var brain = Program.Brain;
                form.ucNetwork1.AutosaveAfterMinutes = 1;
                typeof(ucNetwork).GetField("m_LastAutosaveDateTime", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(form.ucNetwork1, DateTime.Now.AddMinutes(-2));
                var cmdRun = Ui.Find<Button>(form.ucNetwork1, "cmdRun");

                cmdRun.PerformClick();
                Assert.True(Ui.WaitFor(() => Brain.DeSerializeDataXML(file).Iteration > 0));
                cmdRun.PerformClick();
                Assert.True(Ui.WaitFor(() => !brain.IsRunning));
                Assert.False(File.Exists(file + "$"));
            }
            File.Delete(file);
        }

        [Fact]
        public void DeleteUnderperformingSynapsesKeepsWhatWasTaught()
        {
            using (var form = Ui.StartMainForm())
            {
                var brain = Build(form, 100);
                globals.AutoFireFactor = 0;
                var cat = brain.AddWord("cat");
                var mouse = brain.AddWord("mouse");
                for (int i = 0; i < 5; i++)
                {
                    brain.Stimulate(cat);
                    brain.Stimulate(mouse);
                    brain.Process();
                }
                var cmdRun = Ui.Find<Button>(form.ucNetwork1, "cmdRun");
                cmdRun.PerformClick();
                cmdRun.PerformClick();
                Assert.True(Ui.WaitFor(() => !brain.IsRunning));
                int before = brain.ConnectionCount;

                int dialogs = Ui.AnswerDialogs(DialogResult.Yes, () => Ui.MenuItem(form, "mnuDeleteUnderperformingSynapses").PerformClick());

                Assert.Equal(2, dialogs);
                Assert.True(brain.ConnectionCount < before);
                Assert.Equal(brain.ConnectionCount, brain.Clusters.Sum(c => c.Neurons.Sum(n => n.Synapses.Count)));
                Assert.Contains(cat.Synapses, s => s.Target == mouse);
                Assert.Contains(mouse.Synapses, s => s.Target == cat);
                Assert.Equal(brain.ConnectionCount.ToString("n0"), Ui.Find<Label>(form.ucNetwork1, "lblConnectionsValue").Text.Split(' ')[0]);
            }
        }
    }

    public class LearningRuleTests
    {
        private static Brain NewBrain(int neurons)
        {
            globals.AutoFireFactor = 0;
            var brain = new Brain();
            brain.InitBrain(neurons);
            return brain;
        }

        [Fact]
        public void NeuronsFiringTogetherGetWiredAndStrengthened()
        {
            var brain = NewBrain(100);
            var a = brain.AddWord("a");
            var b = brain.AddWord("b");
            a.Synapses.RemoveAll(s => s.Target == b);
            int connections = brain.ConnectionCount;

            brain.Stimulate(a);
            brain.Stimulate(b);
            brain.Process();
            var synapse = a.Synapses.Single(s => s.Target == b);
            float weight = synapse.Weight;
            Assert.True(brain.ConnectionCount > connections);
            Assert.Equal(2, brain.FiredNeuronsCount);

            brain.Stimulate(a);
            brain.Stimulate(b);
            brain.Process();
            Assert.True(synapse.Weight > weight);
            Assert.Equal(new[] { "a", "b" }.OrderBy(k => k), brain.GetSortedExcitedNeurons().Select(n => n.Key).OrderBy(k => k));
        }

        [Fact]
        public void AutoFireOffFiresNothingOnItsOwn()
        {
            var brain = NewBrain(10000);
            for (int i = 0; i < 50; i++)
            {
                brain.Process();
                Assert.Equal(0, brain.FiredNeuronsCount);
            }
            globals.AutoFireFactor = 100;
            brain.Process();
            Assert.True(brain.FiredNeuronsCount > 0);
        }

        [Fact]
        public void ASleepingBrainIgnoresOutsideStimulation()
        {
            var brain = NewBrain(100);
            var word = brain.AddWord("word");
            brain.GoToSleep();
            brain.Stimulate(word);
            brain.Process();
            Assert.Equal(0, brain.FiredNeuronsCount);

            brain.WakeUp();
            brain.Stimulate(word);
            brain.Process();
            Assert.True(word.Fired);
        }
    }
}
