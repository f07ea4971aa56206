using System.IO;
using System.Text;

namespace Syvetix.GSUtils
{
    public static class FileUtils
    {
        /// <summary>
        /// The name with the characters a file name cannot hold (and path separators) replaced by '_'.
        /// </summary>
        public static string GetFileSafeName(string name)
        {
            StringBuilder sb = new StringBuilder(name ?? "");
            foreach (char c in Path.GetInvalidFileNameChars())
                sb.Replace(c, '_');
            return sb.Replace('\\', '_').Replace('/', '_').Replace(':', '_').Replace('*', '_').Replace('?', '_').Replace('"', '_').Replace('<', '_').Replace('>', '_').Replace('|', '_').ToString().Trim();
        }

        /// <summary>
        /// The file's name without its folders.
        /// </summary>
        public static string GetShortFilenameFromLongFilename(string path)
        {
            return Path.GetFileName((path ?? "").Replace('\\', '/'));
        }

        /// <summary>
        /// The path shortened to its root, "...", and its last folder and name when it is longer than 40 characters.
        /// </summary>
        public static string GetFilenameWithElipse(string path)
        {
            if (path == null || path.Length <= 40)
                return path;
            string p = path.Replace('\\', '/');
            string name = Path.GetFileName(p);
            string parent = Path.GetFileName(Path.GetDirectoryName(p));
            string root = p.Substring(0, p.IndexOf('/', 1) + 1);
            return root + ".../" + parent + "/" + name;
        }
    }
}
