using System;
using System.Configuration;

namespace Syvetix.SyvetixCenter
{
    /// <summary>
    /// The SQL Servers this machine knows, for the installer's credentials page: the names in the
    /// setting SqlServers of the installer assembly's own configuration file.
    /// </summary>
    public static class SqlLocator
    {
        public static string[] GetServers()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(SqlLocator).Assembly.Location);
            KeyValueConfigurationElement servers = config.AppSettings.Settings["SqlServers"];
            return servers == null ? new string[0] : servers.Value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
