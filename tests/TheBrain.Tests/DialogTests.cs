using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using KS.ErrorHandler;
using TheBrain.Properties;
using Xunit;

namespace TheBrain.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Sets the same three values before clicking the given button, so the Cancel and OK runs
        /// can be compared directly.
        /// </summary>
        private static void EditOptions(Form dialog, string button)
        {
            Ui.Find<NumericUpDown>(dialog, "numAppWindowLargeSize").Value = 50;
            Ui.Find<NumericUpDown>(dialog, "numAutosaveMinutes").Value = 0;
            Ui.Find<TextBox>(dialog, "txtTwitterConsumerKey").Text = "key";
            Ui.Find<Button>(dialog, button).PerformClick();
        }

        [Fact]
        public void OptionsOkAppliesTheValuesAndCancelLeavesThem()
        {
            using (var form = Ui.StartMainForm())
            {
                // Known starting values: after Cancel every one of them must still read the same.
                BrainSettings.AutosaveMinutes = 30;
                BrainSettings.WordCloudAppWindowLargeSize = 68;
                BrainSettings.TwitterConsumerKey = "";
                // With a file shown and autosave at 30 minutes the autosave label is visible; OK
                // with 0 minutes must hide it.
                form.ShowFilename("/tmp/a.brain");
                var autosave = form.Controls.OfType<StatusStrip>().First().Items["toolStripStatusLabelAutosave"];
                var options = Ui.MenuItem(form, "mnuOptions");
                // Applying the options must not resize the think input, so its height is taken
                // before.
                int thinkHeight = form.ucThink1.txtInput.Height;

                // HandleModal is expected to report exactly one dialog, the options dialog.
                Assert.Equal(1, Ui.HandleModal(dialog => EditOptions(dialog, "cmdCancel"), options.PerformClick));
                Assert.Equal(30, BrainSettings.AutosaveMinutes);
                Assert.Equal(68, BrainSettings.WordCloudAppWindowLargeSize);
                Assert.Equal("", BrainSettings.TwitterConsumerKey);
                Assert.True(autosave.Visible);

                Assert.Equal(1, Ui.HandleModal(dialog => EditOptions(dialog, "cmdOK"), options.PerformClick));
                Assert.Equal(0, BrainSettings.AutosaveMinutes);
                Assert.Equal("key", BrainSettings.TwitterConsumerKey);
                // The large size of 50 reaches the cloud as its largest font size, and 0 autosave
                // minutes reaches the network.
                Assert.Equal(50, form.ucNetwork1.cloudControl1.MaxFontSize);
                Assert.Equal(0, form.ucNetwork1.AutosaveAfterMinutes);
                Assert.False(autosave.Visible);
                Assert.Equal(thinkHeight, form.ucThink1.txtInput.Height);
            }
        }

        [Fact]
        public void TwitterCredentialsAreStoredEncryptedAndUnreadableOnesLoadEmpty()
        {
            Ui.UseTheProgramsConfiguration();
            BrainSettings.LoadSettings();
            BrainSettings.TwitterConsumerKey = "consumer";
            BrainSettings.TwitterAccessTokenSecret = "secret";
            BrainSettings.SaveSettings();
            // The stored values must differ from the plain text, so they are written encrypted.
            Assert.NotEqual("consumer", Settings.Default.TwitterConsumerKey);
            Assert.DoesNotContain("secret", Settings.Default.TwitterAccessTokenSecret);

            // Clearing the key in memory means only the reload from storage can bring it back.
            BrainSettings.TwitterConsumerKey = "";
            // A stored token that cannot be decrypted must load as empty, not fail the load.
            Settings.Default.TwitterAccessToken = "not encrypted";
            BrainSettings.LoadSettings();

            Assert.Equal("consumer", BrainSettings.TwitterConsumerKey);
            Assert.Equal("secret", BrainSettings.TwitterAccessTokenSecret);
            Assert.Equal("", BrainSettings.TwitterAccessToken);
        }

        [Fact]
        public void StoredSettingsOutOfRangeLoadAsTheDefaults()
        {
            Ui.UseTheProgramsConfiguration();
            // 0 lies outside the allowed range, so loading replaces it with the default of 6, in
            // memory and in storage alike.
            Settings.Default.WordCloudAppWindowSmallSize = 0;
            BrainSettings.LoadSettings();

            Assert.Equal(6, BrainSettings.WordCloudAppWindowSmallSize);
            Assert.Equal(6, Settings.Default.WordCloudAppWindowSmallSize);
        }

        [Fact]
        public void AboutShowsTitleAndVersion()
        {
            using (var form = Ui.StartMainForm())
            {
                string title = null, version = null;
                Ui.HandleModal(dialog =>
                {
                    title = Ui.Find<Label>(dialog, "lblTitle").Text;
                    version = Ui.Find<Label>(dialog, "lblVersion").Text;
                    // The handler closes the dialog itself; the modal call would not return
                    // otherwise.
                    dialog.Close();
                }, Ui.MenuItem(form, "mnuAbout").PerformClick);

                Assert.Equal("Your Personal Brain", title);
                Assert.Equal("Version " + Application.ProductVersion, version);
            }
        }

        [Fact]
        public void AnErrorOnTheUiThreadShowsTheErrorDialog()
        {
            using (var form = Ui.StartMainForm())
            {
                string message = null;
                // The private static handler is found by reflection and called directly, so the
                // error dialog opens without a real exception on the UI thread. If the method is
                // renamed, GetMethod returns null and Invoke fails.
                var handler = typeof(Program).GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static);
                Ui.HandleModal(dialog =>
                {
                    message = ((GlobalErrorHandlerForm)dialog).ErrorMessage;
                    dialog.Close();
                }, () => handler.Invoke(null, new object[] { form, new ThreadExceptionEventArgs(new InvalidOperationException("broken")) }));

                Assert.StartsWith("Your Personal Brain - " + Application.ProductVersion, message);
                // The message starts with title and version and then holds the exception text,
                // type first.
                Assert.Contains("System.InvalidOperationException: broken", message);
            }
        }
    }
}
