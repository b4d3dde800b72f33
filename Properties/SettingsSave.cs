using System.Configuration;

namespace CheReAd.Properties
{
    internal sealed partial class Settings
    {
        // Mono writes the settings that still hold their default values as empty strings:
        // mark every setting as set before saving, so that its value is written.
        // The password stays in memory only and is written as an empty string.
        public override void Save()
        {
            // Keep the password so it can be put back after saving.
            string pass = UserPass;
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            UserPass = "";
            try
            {
                base.Save();
            }
            finally
            {
                // The password is restored in finally, so it stays in memory even when saving
                // throws.
                UserPass = pass;
            }
        }
    }
}
