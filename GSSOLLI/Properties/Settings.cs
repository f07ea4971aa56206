/*
 * Two user-scoped strings, the last server name and the last user name, reached through one
 * synchronized instance exposed as Default. Each property reads and writes the base class's
 * indexer under its own name. Both start as empty strings until a value is set and saved.
 */
namespace SolomonCenterLogin.Properties
{
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastUsedServerName
        {
            get { return ((string)(this["LastUsedServerName"])); }
            set { this["LastUsedServerName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastUsedUserName
        {
            get { return ((string)(this["LastUsedUserName"])); }
            set { this["LastUsedUserName"] = value; }
        }
    }
}
