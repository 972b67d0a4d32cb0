using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TheBrain
{
    /// <summary>
    /// Shows and edits the settings that BrainSettings holds; OK writes them back.
    /// </summary>
    public partial class OptionsDialog : Form
    {
        public OptionsDialog()
        {
            InitializeComponent();
            cboFontFamily.Items.AddRange(FontFamily.Families.Select(f => f.Name).ToArray());
            cboFontFamily.Text = BrainSettings.WordCloudFontFamily;
            chkFontBold.Checked = BrainSettings.WordCloudFontBold;
            chkFontItalics.Checked = BrainSettings.WordCloudFontItalics;
            numAppWindowSmallSize.Value = BrainSettings.WordCloudAppWindowSmallSize;
            numAppWindowLargeSize.Value = BrainSettings.WordCloudAppWindowLargeSize;
            numFullScreenSmallSize.Value = BrainSettings.WordCloudFullScreenSmallSize;
            numFullScreenLargeSize.Value = BrainSettings.WordCloudFullScreenLargeSize;
            numFullscreenSeconds.Value = BrainSettings.FullscreenSeconds;
            numAutosaveMinutes.Value = BrainSettings.AutosaveMinutes;
            numWordcloudUpdateSeconds.Value = BrainSettings.WordcloudUpdateSeconds;
            numMinWordsToDisplay.Value = BrainSettings.MinWordsToDisplay;
            chkSingleStepMode.Checked = BrainSettings.SingleStepMode;
            txtTwitterConsumerKey.Text = BrainSettings.TwitterConsumerKey;
            txtTwitterConsumerSecret.Text = BrainSettings.TwitterConsumerSecret;
            txtTwitterAccessToken.Text = BrainSettings.TwitterAccessToken;
            txtTwitterAccessTokenSecret.Text = BrainSettings.TwitterAccessTokenSecret;
            numTwitterUpdateSeconds.Value = BrainSettings.TwitterUpdateSeconds;
            chkDisableSystemSleep.Checked = BrainSettings.DisableSystemSleep;
            chkDisableSystemScreensaver.Checked = BrainSettings.DisableSystemScreensaver;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            BrainSettings.WordCloudFontFamily = cboFontFamily.Text;
            BrainSettings.WordCloudFontBold = chkFontBold.Checked;
            BrainSettings.WordCloudFontItalics = chkFontItalics.Checked;
            BrainSettings.WordCloudAppWindowSmallSize = (int)numAppWindowSmallSize.Value;
            BrainSettings.WordCloudAppWindowLargeSize = (int)numAppWindowLargeSize.Value;
            BrainSettings.WordCloudFullScreenSmallSize = (int)numFullScreenSmallSize.Value;
            BrainSettings.WordCloudFullScreenLargeSize = (int)numFullScreenLargeSize.Value;
            BrainSettings.FullscreenSeconds = (int)numFullscreenSeconds.Value;
            BrainSettings.AutosaveMinutes = (int)numAutosaveMinutes.Value;
            BrainSettings.WordcloudUpdateSeconds = (int)numWordcloudUpdateSeconds.Value;
            BrainSettings.MinWordsToDisplay = (int)numMinWordsToDisplay.Value;
            BrainSettings.SingleStepMode = chkSingleStepMode.Checked;
            BrainSettings.TwitterConsumerKey = txtTwitterConsumerKey.Text;
            BrainSettings.TwitterConsumerSecret = txtTwitterConsumerSecret.Text;
            BrainSettings.TwitterAccessToken = txtTwitterAccessToken.Text;
            BrainSettings.TwitterAccessTokenSecret = txtTwitterAccessTokenSecret.Text;
            BrainSettings.TwitterUpdateSeconds = (int)numTwitterUpdateSeconds.Value;
            BrainSettings.DisableSystemSleep = chkDisableSystemSleep.Checked;
            BrainSettings.DisableSystemScreensaver = chkDisableSystemScreensaver.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
