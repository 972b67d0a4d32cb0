using System;
using System.Linq;
using System.Windows.Forms;
using TheBrain.KSNeuronLib;
using Xunit;

namespace TheBrain.Tests
{
    public class TeachAndThinkTests
    {
        internal const string Text = "Cats chase mice. Dogs bark loudly.";

        /// <summary>
        /// Returns how many dialogs were answered with OK: 0 when teaching gave no message, 1 for
        /// an error message.
        /// </summary>
        internal static int Teach(frmMain form, string text, bool newBrain = true, bool newWords = true)
        {
            form.tabMain.SelectedIndex = 1;
            Ui.Find<TextBox>(form.ucNLP1, "txtText").Text = text;
            form.ucNLP1.chkNewBrain.Checked = newBrain;
            form.ucNLP1.chkNewWords.Checked = newWords;
            return Ui.AnswerDialogs(DialogResult.OK, Ui.Find<Button>(form.ucNLP1, "cmdTeach").PerformClick);
        }

        /// <summary>
        /// 0 when there is no synapse between the two; Single throws if there are two to the same
        /// target.
        /// </summary>
        private static float Weight(Brain brain, string from, string to)
        {
            var target = brain.Clusters.FindNeuronByKey(to);
            return brain.Clusters.FindNeuronByKey(from).Synapses.Where(s => s.Target == target).Select(s => s.Weight).DefaultIfEmpty(0).Single();
        }

        /// <summary>
        /// Runs the brain on the Word Cloud tab, awake and without spontaneous firing, until the
        /// condition holds.
        /// </summary>
        internal static void Think(frmMain form, string words, Func<bool> until)
        {
            form.ucThink1.txtInput.Text = words;
            form.tabMain.SelectedIndex = 0;
            form.ucNetwork1.tabMain.SelectedIndex = 1;
            form.ucNetwork1.chkSleep.Checked = false;
            // Index 0 is the no spontaneous firing choice.
            Ui.Find<ComboBox>(form.ucNetwork1, "cboAutoFire").SelectedIndex = 0;
            var brain = Program.Brain;
            var cmdRun = Ui.Find<Button>(form.ucNetwork1, "cmdRun");
            cmdRun.PerformClick();
            Assert.True(Ui.WaitFor(until));
            // The second click stops the run; waiting for the stop lets the callers read a brain
            // that no longer changes.
            cmdRun.PerformClick();
            Assert.True(Ui.WaitFor(() => !brain.IsRunning));
        }

        [Fact]
        public void TeachingWiresTheWordsOfASentenceAndNotOfOthers()
        {
            using (var form = Ui.StartMainForm())
            {
                Assert.Equal(0, Teach(form, Text));

                var brain = Program.Brain;
                // 25 neurons yet only 6 words: the neurons left over have an empty key.
                Assert.Equal(25, brain.CachedNeuronCount);
                Assert.Equal(6, brain.Clusters.Sum(c => c.Neurons.Count(n => n.Key != "")));
                Assert.True(Weight(brain, "cats", "mice") > 1);
                Assert.True(Weight(brain, "mice", "cats") > 1);
                Assert.True(Weight(brain, "bark", "loudly") > 1);
                // Words of one sentence are wired above 1, while words of different sentences stay
                // at or below 0.2.
                Assert.True(Weight(brain, "cats", "dogs") <= 0.2f);
                Assert.True(Weight(brain, "loudly", "chase") <= 0.2f);
                Assert.True(form.ucNetwork1.NeedsSave);
                Assert.Equal(25.ToString("n0"), Ui.Find<Label>(form.ucNetwork1, "lblNeuronsValue").Text);
            }
        }

        [Fact]
        public void WithoutNewWordsOnlyKnownWordsAreTaught()
        {
            using (var form = Ui.StartMainForm())
            {
                Teach(form, Text);
                var brain = Program.Brain;

                // Without new words the unknown "birds" is skipped while the known "cats" and
                // "bark" are still wired together.
                Assert.Equal(0, Teach(form, "Cats bark at birds.", newBrain: false, newWords: false));

                Assert.Same(brain, Program.Brain);
                Assert.Null(brain.Clusters.FindNeuronByKey("birds"));
                Assert.True(Weight(brain, "cats", "bark") > 1);

                Teach(form, "Birds sing.", newBrain: false, newWords: true);
                Assert.NotNull(brain.Clusters.FindNeuronByKey("birds"));
                Assert.NotNull(brain.Clusters.FindNeuronByKey("cats"));
            }
        }

        [Fact]
        public void TeachingMistakesGiveAMessageAndChangeNothing()
        {
            using (var form = Ui.StartMainForm())
            {
                // A text with no words, or teaching into no brain without a new brain, each give
                // one message and leave the brain null.
                Assert.Equal(1, Teach(form, " .. "));
                Assert.Equal(1, Teach(form, Text, newBrain: false));
                Assert.Null(Program.Brain);

                Teach(form, Text);
                var brain = Program.Brain;
                // Teaching while the brain runs gives a message and keeps the brain; it is
                // cancelled and awaited so the form is disposed with the run stopped.
                brain.Run();
                Assert.Equal(1, Teach(form, "Birds sing."));
                brain.Cancel();
                Assert.True(Ui.WaitFor(() => !brain.IsRunning));
                Assert.Same(brain, Program.Brain);
                Assert.Null(brain.Clusters.FindNeuronByKey("birds"));
            }
        }

        [Fact]
        public void ThinkingOfAWordExcitesTheWordsTaughtWithIt()
        {
            using (var form = Ui.StartMainForm())
            {
                Teach(form, Text);
                var brain = Program.Brain;
                // The run is judged by 300 iterations after teaching, not by a total count.
                long taught = brain.Iteration;
                Think(form, "Cats", () => brain.Iteration > taught + 300);

                var excited = brain.GetSortedExcitedNeurons().Select(n => n.Key).ToList();
                // The input word leads; words of its sentence are excited and words of the other
                // sentence are not.
                Assert.Equal("cats", excited[0]);
                Assert.Contains("mice", excited);
                Assert.Contains("chase", excited);
                Assert.DoesNotContain("dogs", excited);
                Assert.DoesNotContain("loudly", excited);
            }
        }
    }
}
