using System.Collections.Generic;
using System.Drawing;
using System.IO;
using TheBrain.Network;
using TheBrain.Properties;
using Xunit;

namespace TheBrain.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartsWithItsSettingsAndExitKeepsThemForTheNextStart()
        {
            // A first start: no user settings yet.
            string userConfig = Ui.UseTheProgramsConfiguration();
            // No user settings file gives first-start conditions; the finally block deletes it
            // again so later tests never read these values.
            File.Delete(userConfig);
            try
            {
                Settings.Default.Reload();
                Settings.Default.StartMaximized = false;
                Settings.Default.StartLocation = new Point(30, 20);
                Settings.Default.StartSize = new Size(1100, 720);
                Settings.Default.ThinkText = "cat";
                // Save and then Reload, so the form starts from stored values rather than ones
                // held only in memory.
                Settings.Default.Save();
                Settings.Default.Reload();
                var form = Ui.StartMainForm();

                Assert.True(form.Visible);
                Assert.Equal("Your Personal Brain - A Spiking Neural Network Associating Words", form.Text);
                Assert.Equal(new Size(1100, 720), form.Size);
                Assert.Equal("cat", form.ucThink1.txtInput.Text);

                form.Size = new Size(1000, 700);
                form.ucThink1.txtInput.Text = "dog";
                // These are set through BrainSettings but checked in Settings after exit, so exit
                // must save them.
                BrainSettings.FullscreenSeconds = 7;
                BrainSettings.TwitterUpdateSeconds = 30;
                Ui.MenuItem(form, "exitToolStripMenuItem").PerformClick();
                // Exit may either dispose the form or only hide it.
                Assert.True(form.IsDisposed || !form.Visible);

                // What the next start reads.
                Settings.Default.Reload();
                Assert.Equal(new Size(1000, 700), Settings.Default.StartSize);
                Assert.Equal("dog", Settings.Default.ThinkText);
                Assert.Equal(7, Settings.Default.FullscreenSeconds);
                Assert.Equal(30, Settings.Default.TwitterUpdateSeconds);
                // The font family is never set here, so a first start must store the default.
                Assert.Equal("Segoe UI", Settings.Default.WordCloudFontFamily);
            }
            finally
            {
                File.Delete(userConfig);
                Settings.Default.Reload();
            }
        }

        [Fact]
        public void NeuronsBoxSnapsToSquareNumbers()
        {
            using (var box = new SquareNumberInputControl { Minimum = 4, Maximum = 99856 })
            {
                var heard = new List<decimal>();
                box.ValueChanged += (sender, e) => heard.Add(box.Value);
                // 30 snaps to 25, and the up and down buttons step to the next square each way.
                box.Value = 30;
                Assert.Equal(25, box.Value);
                box.UpButton();
                Assert.Equal(36, box.Value);
                box.DownButton();
                Assert.Equal(25, box.Value);
                // ValueChanged fires once per change and only with snapped values, never with 30.
                Assert.Equal(new decimal[] { 25, 36, 25 }, heard);
            }
        }
    }
}
