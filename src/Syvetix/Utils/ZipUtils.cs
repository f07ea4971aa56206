using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Syvetix.Utils
{
    /// <summary>
    /// Zip archives in memory.
    /// </summary>
    public static class ZipUtils
    {
        /// <summary>
        /// The entries of a zip archive (name, bytes); none for null or empty input.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, byte[]>> UnzipFiles(byte[] zip)
        {
            var files = new List<KeyValuePair<string, byte[]>>();
            if (zip == null || zip.Length == 0)
                return files;
            using (var archive = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
            {
                foreach (var entry in archive.Entries)
                {
                    using (var s = entry.Open())
                    using (var ms = new MemoryStream())
                    {
                        s.CopyTo(ms);
                        files.Add(new KeyValuePair<string, byte[]>(entry.FullName, ms.ToArray()));
                    }
                }
            }
            return files;
        }

        /// <summary>
        /// A zip archive holding the file under the given entry name.
        /// </summary>
        public static byte[] ZipFile(byte[] file, string entryName)
        {
            using (var ms = new MemoryStream())
            {
                using (var archive = new ZipArchive(ms, ZipArchiveMode.Create, true))
                using (var s = archive.CreateEntry(entryName).Open())
                    s.Write(file, 0, file.Length);
                return ms.ToArray();
            }
        }
    }
}
