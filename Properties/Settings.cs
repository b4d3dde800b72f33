/*
 * Keeps a few per-user string settings (a user name, a password, an administrator template and
 * start and end IPs) in the .NET application settings system. Each property reads and writes its
 * value by key through the ApplicationSettingsBase indexer. The one shared instance, reached
 * through Default, is wrapped by Synchronized so that several threads can use it. Changed values
 * are written to the user's settings store only when the base class's Save is called.
 */
namespace CheReAd.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the type is first used, and shared through Default, so every caller
        /// sees the same values.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public Settings()
        {
        }

        /// <summary>
        /// A separately constructed Settings object keeps its own copy of the values and does not
        /// see changes made through this instance.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("operator")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string UserName
        {
            get
            {
                // The indexer returns object, so each getter casts. The key must match a defined
                // setting property, or the indexer throws.
                return ((string)(this["UserName"]));
            }
            set
            {
                this["UserName"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PASSWORD_PLACEHOLDER")]
        public string UserPass
        {
            get
            {
                return ((string)(this["UserPass"]));
            }
            set
            {
                this["UserPass"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Administrator, Администратор, galnerel\\Domain admins, galnerel\\Администраторы домена" +
            ", galnerel\\oasu")]
        public string AdmTemplate
        {
            get
            {
                // The whole comma-separated default comes back as one string, and nothing here
                // splits it.
                return ((string)(this["AdmTemplate"]));
            }
            set
            {
                this["AdmTemplate"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string startip
        {
            get
            {
                return ((string)(this["startip"]));
            }
            set
            {
                this["startip"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string endip
        {
            get
            {
                return ((string)(this["endip"]));
            }
            set
            {
                this["endip"] = value;
            }
        }
    }
}
