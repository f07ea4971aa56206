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
    }
}
