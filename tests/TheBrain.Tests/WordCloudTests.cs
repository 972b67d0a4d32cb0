/*
 * Two tests drive the main form through the Ui helpers. The first teaches text, thinks "cats" and
 * waits until the tab's cloud ranks "cats" first and holds no "dogs", then checks input flags,
 * weights and the exclusion list. The second feeds word lists straight to UpdateWordField: the
 * first call fills only the tab's cloud, the second opens the fullscreen dialog, which then takes
 * new words and the iteration and connection figures while the tab's cloud keeps the earlier list,
 * until the dialog is closed.
 */
using System.Collections.Generic;
using System.Linq;
using Gma.CodeCloud.Controls.TextAnalyses.Processing;
using Xunit;

namespace TheBrain.Tests
{
    public class WordCloudTests
    {
        [Fact]
        public void ARunOnTheWordCloudTabShowsTheMostExcitedWords()
        {
            using (var form = Ui.StartMainForm())
            {
                TeachAndThinkTests.Teach(form, TeachAndThinkTests.Text);
                form.ucNetwork1.SetWordCloudExcludesWords(new[] { "chase" });
                form.ucNetwork1.FullscreenAfterSeconds = 0;
                form.ucNetwork1.WordcloudUpdateSeconds = 1;

                var cloud = form.ucNetwork1.cloudControl1;
                // The null check comes first because Think keeps evaluating this condition and
                // WeightedWords can still be null before the cloud's first update.
                TeachAndThinkTests.Think(form, "cats", () => cloud.WeightedWords != null
                    && cloud.WeightedWords.First().Text == "cats" && cloud.WeightedWords.All(w => w.Text != "dogs"));

                var words = cloud.WeightedWords.ToList();
                Assert.True(words[0].IsInputWord);
                Assert.Contains(words, w => w.Text == "mice" && !w.IsInputWord && w.Weight > 0);
                // "chase" was taught but excluded above, so it must not reach the cloud.
                Assert.DoesNotContain(words, w => w.Text == "chase");
            }
        }

        [Fact]
        public void TheFullscreenCloudOpensAfterItsSecondsAndThenTakesWordsAndFigures()
        {
            using (var form = Ui.StartMainForm())
            {
                var brain = BrainTests.Build(form, 100);
                var network = form.ucNetwork1;
                network.tabMain.SelectedIndex = 1;
                network.FullscreenAfterSeconds = 10;
                // Xvfb has no window manager, so the form is made the active window here before
                // the fullscreen dialog is expected to open.
                Ui.Activate(form);
                var first = new List<IWord> { new Word("cats", 90, true), new Word("mice", 40, false) };
                var second = new List<IWord> { new Word("dogs", 70, false), new Word("bark", 30, false) };

                network.UpdateWordField(first);
                Assert.Null(network.DlgFullscreenWordCloud);
                Assert.Same(first, network.cloudControl1.WeightedWords);

                network.UpdateWordField(first);
                var fullscreen = network.DlgFullscreenWordCloud;
                Assert.True(fullscreen.Visible);
                Assert.Same(first, fullscreen.WeightedWords);

                network.UpdateWordField(second);
                brain.Iteration = 1234;
                network.ShowIterationStatus();
                Assert.Same(second, fullscreen.WeightedWords);
                Assert.Same(first, network.cloudControl1.WeightedWords);
                Assert.Equal(1234, fullscreen.Iterations);
                Assert.Equal(brain.ConnectionCount, fullscreen.Connections);

                fullscreen.Close();
                // Once the dialog is closed, this call fills the tab's cloud again and opens no
                // new dialog.
                network.UpdateWordField(second);
                Assert.Null(network.DlgFullscreenWordCloud);
                Assert.Same(second, network.cloudControl1.WeightedWords);
            }
        }
    }
}
