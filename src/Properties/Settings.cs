/*
 * Typed user settings over ApplicationSettingsBase: each property reads and writes the indexer
 * under its own name, defaults to an empty string, and is kept per user once Save is called.
 */
namespace TimeExpense.Properties
{
    /// <summary>
    /// The user settings: the saved login (the password encrypted) and the organization of the
    /// offline data.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// One synchronized instance, built when the class is first used, is what Default hands
        /// every caller, so MasterForm's reset and any reader see the same values.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string server
        {
            get { return (string)this["server"]; }
            // The key string must match the property name, or the indexer throws for an unknown
            // setting.
            set { this["server"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string loginId
        {
            get { return (string)this["loginId"]; }
            set { this["loginId"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string password
        {
            get { return (string)this["password"]; }
            set { this["password"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string Org_id
        {
            get { return (string)this["Org_id"]; }
            set { this["Org_id"] = value; }
        }
    }
}
