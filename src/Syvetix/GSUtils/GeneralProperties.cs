using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Syvetix.GSUtils
{
    public static class GeneralProperties
    {
        private static string gscCorePath;

        /// <summary>
        /// The Syvetix Center's install folder. Unless set, it is the path that the logon
        /// wrote to %APPDATA%\Syvetix Software\Syvetix Center\GSCPath.txt, else the Center
        /// folder beside the running program (the logon's, as WriteGSCLocation finds it), else
        /// the running program's folder.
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
                    string center = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("Syvetix Software", "Syvetix Center"));
                    if (string.IsNullOrEmpty(gscCorePath))
                        gscCorePath = Directory.Exists(center) ? center : AppDomain.CurrentDomain.BaseDirectory;
                }
                return gscCorePath;
            }
            set { gscCorePath = value; }
        }

        private static string gscDataDirectory;

        /// <summary>
        /// Where the filings are built and kept (Syvetix Center\Data in the user's application data).
        /// </summary>
        public static string GSCDataDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(gscDataDirectory))
                    gscDataDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        Path.Combine("Syvetix Software", Path.Combine("Syvetix Center", "Data")));
                return gscDataDirectory;
            }
            set { gscDataDirectory = value; }
        }

        /// <summary>
        /// The names and art the screens show (a theme may set them; null keeps the screen's own art).
        /// </summary>
        public class ThemeInfo
        {
            public string CompanyName = "Syvetix";
            public string ProductName = "Syvetix Center";
            public string SupportName = "Syvetix support";
            public string ThumbnailLocation;
            public string BackgroundImage;
        }

        public static ThemeInfo GlobalThemeInfo = new ThemeInfo();

        /// <summary>
        /// The settings in a settings file (each element under the root: its name and text);
        /// none when the file is missing.
        /// </summary>
        public static Dictionary<string, string> GetApplicationSettings(string path)
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                foreach (XmlNode n in doc.DocumentElement.ChildNodes)
                    if (n is XmlElement)
                        settings[n.Name] = n.InnerText;
            }
            return settings;
        }
    }
}
