using System;
using System.IO;

namespace Syvetix.GSUtils
{
    public static class GeneralProperties
    {
        private static string gscCorePath;

        /// <summary>
        /// The Syvetix Center's install folder. Unless set, it is the path that the logon
        /// wrote to %APPDATA%\Syvetix Software\Syvetix Center\GSCPath.txt, else the
        /// running program's folder.
        /// </summary>
        public static string GSCCorePath
        {
            get
            {
                if (string.IsNullOrEmpty(gscCorePath))
                {
                    string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        Path.Combine("Syvetix Software", Path.Combine("Syvetix Center", "GSCPath.txt")));
                    if (File.Exists(file))
                        gscCorePath = File.ReadAllText(file).Trim();
                    if (string.IsNullOrEmpty(gscCorePath))
                        gscCorePath = AppDomain.CurrentDomain.BaseDirectory;
                }
                return gscCorePath;
            }
            set { gscCorePath = value; }
        }
    }
}
