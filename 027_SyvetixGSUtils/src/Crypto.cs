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
    }
}
