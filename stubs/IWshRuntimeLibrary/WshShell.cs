// Stand-in for the Windows Script Host Object Model COM library (IWshRuntimeLibrary), which Mono does not have:
// only what the installer calls — a shell that opens a shortcut file and the shortcut's TargetPath, read
// from the Shell Link (.lnk) file itself (its LinkInfo: local base path or network share, plus the path suffix).
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public interface IWshShortcut
    {
        string FullName { get; }
        string TargetPath { get; }
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string fullName;
        private readonly string targetPath = "";

        public WshShortcut(string path)
        {
            fullName = path;
            if (File.Exists(path))
                targetPath = ReadTarget(File.ReadAllBytes(path));
        }

        public string FullName { get { return fullName; } }
        public string TargetPath { get { return targetPath; } }

        private static string ReadTarget(byte[] b)
        {
            if (b.Length < 76 || BitConverter.ToInt32(b, 0) != 0x4C)
                return "";
            int flags = BitConverter.ToInt32(b, 20);
            int p = 76;
            if ((flags & 0x1) != 0)
                p += 2 + BitConverter.ToUInt16(b, p);
            if ((flags & 0x2) == 0)
                return "";
            int infoFlags = BitConverter.ToInt32(b, p + 8);
            string suffix = Ansi(b, p + BitConverter.ToInt32(b, p + 24));
            if ((infoFlags & 0x1) != 0)
                return Ansi(b, p + BitConverter.ToInt32(b, p + 16)) + suffix;
            if ((infoFlags & 0x2) != 0)
            {
                int link = p + BitConverter.ToInt32(b, p + 20);
                string share = Ansi(b, link + BitConverter.ToInt32(b, link + 8));
                return suffix.Length > 0 ? share + "\\" + suffix : share;
            }
            return "";
        }

        private static string Ansi(byte[] b, int at)
        {
            int end = at;
            while (end < b.Length && b[end] != 0) end++;
            return Encoding.Default.GetString(b, at, end - at);
        }
    }
}
