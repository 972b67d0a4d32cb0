/*
 * Keeps the application's settings in static properties, filled from Properties.Settings.Default
 * by LoadSettings and written back by SaveSettings. The four Twitter credential strings are kept
 * in plain text in memory but stored encrypted with Windows DPAPI for the current user, plus a
 * shared entropy value, and any failure while encrypting or decrypting yields an empty string
 * instead of an exception. LoadSettings first runs the settings Upgrade once when the
 * UpgradeSettings flag is set. It then checks sizes and the Twitter interval, and resets and
 * reloads when they fail. WordCloudFont and CanTwitter read the loaded properties, so LoadSettings
 * must run before them.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace TheBrain
{
    internal sealed class BrainSettings
    {
        static readonly byte[] entropy = Encoding.Unicode.GetBytes("ENTROPY_PLACEHOLDER"); // Using the same entropy for all settings in the solution, but ideally should be different one for each.


        // see https://msdn.microsoft.com/en-us/library/system.security.cryptography.protecteddata.protect(v=vs.110).aspx
        private static string EncryptFromSecureString(SecureString input)
        {
            // The secret passes through an ordinary string, is turned into UTF-16 bytes and is
            // protected for the current Windows user account, so only that same account can
            // unprotect it.
            byte[] plainTextItem = ProtectedData.Protect(Encoding.Unicode.GetBytes(ToInsecureString(input)), entropy, DataProtectionScope.CurrentUser);
            // Base64 lets the binary ciphertext be stored in a string setting.
            return Convert.ToBase64String(plainTextItem);
        }

        /// <summary>
        /// Does the reverse of EncryptFromSecureString. A null or non-Base64 input, or data
        /// protected for another user or with other entropy, throws and is caught.
        /// </summary>
        private static SecureString DecryptToSecureString(string encryptedData)
        {
            try {
                byte[] decryptedData = ProtectedData.Unprotect(Convert.FromBase64String(encryptedData), entropy, DataProtectionScope.CurrentUser);
                return ToSecureString(Encoding.Unicode.GetString(decryptedData));
            } catch {
                // An empty SecureString makes an unreadable stored value load as "".
                return new SecureString();
            }
        }

        /// <summary>
        /// Copies the string one char at a time and then makes the result read-only. A null input
        /// throws on the foreach, and EncryptString catches that.
        /// </summary>
        private static SecureString ToSecureString(string input)
        {
            SecureString secure = new SecureString();
            foreach (char c in input) {
                secure.AppendChar(c);
            }
            secure.MakeReadOnly();
            return secure;
        }

        /// string is not secure and should not be used, but here it is if really needed
        private static string ToInsecureString(SecureString input)
        {
            if (input == null) { return string.Empty; }
            string returnValue = string.Empty;
            // The BSTR is an unmanaged copy of the secret, so the finally zeroes and frees it even
            // when PtrToStringBSTR throws.
            IntPtr ptr = Marshal.SecureStringToBSTR(input);
            try {
                returnValue = Marshal.PtrToStringBSTR(ptr);
            } finally {
                Marshal.ZeroFreeBSTR(ptr);
            }
            return returnValue;
        }

        /// <summary>
        /// Example: a null Twitter property makes ToSecureString throw, so "" is stored and loads
        /// back as "".
        /// </summary>
        private static string EncryptString(string s)
        {
            try {
                return EncryptFromSecureString(ToSecureString(s));
            } catch (Exception) {
                return "";
            }
        }

        /// <summary>
        /// Any failure gives "", so callers never see an exception from a bad stored value.
        /// </summary>
        private static string DecryptString(string s)
        {
            try {
                return ToInsecureString(DecryptToSecureString(s));
            } catch (Exception) {
                return "";
            }
        }

        public static string WordCloudFontFamily { get; set; }
        public static bool WordCloudFontBold { get; set; }
        public static bool WordCloudFontItalics { get; set; }

        /// <summary>
        /// These four sizes must be greater than zero or SettingsValid fails.
        /// </summary>
        public static int WordCloudAppWindowSmallSize { get; set; }
        public static int WordCloudAppWindowLargeSize { get; set; }
        public static int WordCloudFullScreenSmallSize { get; set; }
        public static int WordCloudFullScreenLargeSize { get; set; }

        public static int FullscreenSeconds { get; set; }
        public static int AutosaveMinutes { get; set; }

        public static int WordcloudUpdateSeconds { get; set; }
        public static int MinWordsToDisplay { get; set; }
        public static bool SingleStepMode { get; set; } = false;

        public static string TwitterConsumerKey { get; set; }
        public static string TwitterConsumerSecret { get; set; }
        public static string TwitterAccessToken { get; set; }
        public static string TwitterAccessTokenSecret { get; set; }
        /// <summary>
        /// Must be at least 5, or LoadSettings resets all settings.
        /// </summary>
        public static int TwitterUpdateSeconds { get; set; }

        public static bool DisableSystemSleep { get; set; }
        public static bool DisableSystemScreensaver { get; set; }

        public static void LoadSettings()
        {
            // The flag is cleared and saved only after Upgrade succeeds, so the upgrade runs once.
            // If Upgrade or Save throws, Reset puts every setting back to its default.
            if (Properties.Settings.Default.UpgradeSettings) {
                try {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.UpgradeSettings = false;
                    Properties.Settings.Default.Save();
                } catch (Exception) {
                    Properties.Settings.Default.Reset();
                }
            }

            WordCloudFontFamily = Properties.Settings.Default.WordCloudFontFamily;
            WordCloudFontBold = Properties.Settings.Default.WordCloudFontBold;
            WordCloudFontItalics = Properties.Settings.Default.WordCloudFontItalics;

            WordCloudAppWindowSmallSize = Properties.Settings.Default.WordCloudAppWindowSmallSize;
            WordCloudAppWindowLargeSize = Properties.Settings.Default.WordCloudAppWindowLargeSize;
            WordCloudFullScreenSmallSize = Properties.Settings.Default.WordCloudFullScreenSmallSize;
            WordCloudFullScreenLargeSize = Properties.Settings.Default.WordCloudFullScreenLargeSize;

            FullscreenSeconds = Properties.Settings.Default.FullscreenSeconds;
            AutosaveMinutes = Properties.Settings.Default.AutosaveMinutes;

            WordcloudUpdateSeconds = Properties.Settings.Default.WordcloudUpdateSeconds;
            MinWordsToDisplay = Properties.Settings.Default.MinWordsToDisplay;
            SingleStepMode = Properties.Settings.Default.SingleStepMode;

            // A value protected for another Windows user cannot be decrypted and loads as "",
            // which makes CanTwitter return false.
            TwitterConsumerKey = DecryptString(Properties.Settings.Default.TwitterConsumerKey);
            TwitterConsumerSecret = DecryptString(Properties.Settings.Default.TwitterConsumerSecret);
            TwitterAccessToken = DecryptString(Properties.Settings.Default.TwitterAccessToken);
            TwitterAccessTokenSecret = DecryptString(Properties.Settings.Default.TwitterAccessTokenSecret);
            TwitterUpdateSeconds = Properties.Settings.Default.TwitterUpdateSeconds;

            DisableSystemSleep = Properties.Settings.Default.DisableSystemSleep;
            DisableSystemScreensaver = Properties.Settings.Default.DisableSystemScreensaver;

            // Resets the stored settings when any size is not positive or the Twitter interval is
            // under 5 seconds, and reads them again without another upgrade.
            if (!SettingsValid) {
                // Clearing UpgradeSettings stops the recursive LoadSettings from running Upgrade
                // again. The default values must pass SettingsValid, or this recursion never ends.
                Properties.Settings.Default.Reset();
                Properties.Settings.Default.UpgradeSettings = false;
                LoadSettings();
            }
        }

        /// <summary>
        /// Example: small and large sizes of 1 with TwitterUpdateSeconds 4 give false, and 5 gives
        /// true. Font and timing values other than these are not checked.
        /// </summary>
        static bool SettingsValid
        {
            get
            {
                if (WordCloudAppWindowSmallSize <= 0) return false;
                if (WordCloudAppWindowLargeSize <= 0) return false;
                if (WordCloudFullScreenSmallSize <= 0) return false;
                if (WordCloudFullScreenLargeSize <= 0) return false;

                if (TwitterUpdateSeconds < 5) return false;

                return true;
            }
        }

        /// <summary>
        /// Copies every property back to the stored settings, encrypting the four Twitter strings
        /// on the way.
        /// </summary>
        public static void SaveSettings()
        {
            Properties.Settings.Default.WordCloudFontFamily = WordCloudFontFamily;
            Properties.Settings.Default.WordCloudFontBold = WordCloudFontBold;
            Properties.Settings.Default.WordCloudFontItalics = WordCloudFontItalics;

            Properties.Settings.Default.WordCloudAppWindowSmallSize = WordCloudAppWindowSmallSize;
            Properties.Settings.Default.WordCloudAppWindowLargeSize = WordCloudAppWindowLargeSize;
            Properties.Settings.Default.WordCloudFullScreenSmallSize = WordCloudFullScreenSmallSize;
            Properties.Settings.Default.WordCloudFullScreenLargeSize = WordCloudFullScreenLargeSize;

            Properties.Settings.Default.FullscreenSeconds = FullscreenSeconds;
            Properties.Settings.Default.AutosaveMinutes = AutosaveMinutes;

            Properties.Settings.Default.WordcloudUpdateSeconds = WordcloudUpdateSeconds;
            Properties.Settings.Default.MinWordsToDisplay = MinWordsToDisplay;
            Properties.Settings.Default.SingleStepMode = SingleStepMode;

            // If encryption fails, "" is stored and replaces the earlier encrypted value.
            Properties.Settings.Default.TwitterConsumerKey = EncryptString(TwitterConsumerKey);
            Properties.Settings.Default.TwitterConsumerSecret = EncryptString(TwitterConsumerSecret);
            Properties.Settings.Default.TwitterAccessToken = EncryptString(TwitterAccessToken);
            Properties.Settings.Default.TwitterAccessTokenSecret = EncryptString(TwitterAccessTokenSecret);
            Properties.Settings.Default.TwitterUpdateSeconds = TwitterUpdateSeconds;

            Properties.Settings.Default.DisableSystemSleep = DisableSystemSleep;
            Properties.Settings.Default.DisableSystemScreensaver = DisableSystemScreensaver;

            // The values assigned above are not persisted until Save runs.
            Properties.Settings.Default.Save();
        }


        /// <summary>
        /// Builds a 12-point font from the loaded family and style flags.
        /// </summary>
        public static Font WordCloudFont()
        {
            FontStyle fs = FontStyle.Regular;

            // Assigning here is the same as OR-ing, because fs starts at Regular. With bold and
            // italics both set, the result is Bold | Italic.
            if (WordCloudFontBold)
                fs = FontStyle.Bold;

            if (WordCloudFontItalics)
                fs |= FontStyle.Italic;

            try {
                // If the Font constructor throws for the stored family name, the system icon title
                // font is returned instead.
                return new Font(WordCloudFontFamily, 12, fs);
            } catch (Exception) {
                return SystemFonts.IconTitleFont;
            }
        }

        /// <summary>
        /// Checks only the consumer key and secret, not the access tokens. A value that is only
        /// whitespace counts as missing.
        /// </summary>
        public static bool CanTwitter()
        {
            return !string.IsNullOrWhiteSpace(TwitterConsumerKey)
                && !string.IsNullOrWhiteSpace(TwitterConsumerSecret);
        }
    }
}
