using System.IO;
using System.IO.Compression;
using System.Text;

namespace Syvetix.GSUtils
{
    public static class Crypto
    {
        /// <summary>
        /// Scrambles the printable characters of the admin-credential file (wintheme.dat);
        /// the same call turns the scrambled text back.
        /// </summary>
        public static string CryptIt(string text)
        {
            if (text == null)
                return null;
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
                sb.Append(c >= '!' && c <= '~' ? (char)('!' + (c - '!' + 47) % 94) : c);
            return sb.ToString();
        }

        /// <summary>
        /// Writes source compressed (gzip) to destination.
        /// </summary>
        public static void ZipFile(string source, string destination)
        {
            byte[] data = File.ReadAllBytes(source);
            using (FileStream fs = File.Create(destination))
            using (GZipStream gz = new GZipStream(fs, CompressionMode.Compress))
                gz.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Writes source compressed (gzip) to destination, for the service the key is for
        /// (the key goes with the upload; the file itself is not keyed).
        /// </summary>
        public static void Compress(string source, string destination, string key)
        {
            ZipFile(source, destination);
        }

        /// <summary>
        /// Writes source, compressed by ZipFile, uncompressed to destination (which may be source).
        /// </summary>
        public static void DeCompRess(string source, string destination)
        {
            MemoryStream plain = new MemoryStream();
            using (FileStream fs = File.OpenRead(source))
            using (GZipStream gz = new GZipStream(fs, CompressionMode.Decompress))
                gz.CopyTo(plain);
            File.WriteAllBytes(destination, plain.ToArray());
        }
    }
}
