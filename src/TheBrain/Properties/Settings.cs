using System.ComponentModel;
using System.Configuration;

namespace TheBrain.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings provider writes every setting, and one that was never set as an empty
        /// value, so a default such as the word cloud font would be lost. Setting each one to its
        /// own value first keeps it.
        /// </summary>
        protected override void OnSettingsSaving(object sender, CancelEventArgs e)
        {
            foreach (SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.OnSettingsSaving(sender, e);
        }
    }
}
