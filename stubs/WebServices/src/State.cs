// Part of the web-service stand-in: the folder where the e-file and upload operations keep what
// they receive; each run of the stand-in starts with an empty one.
using System;
using System.IO;

namespace Syvetix.Stubs.WebServices
{
    public static class State
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "WebServices-" + Guid.NewGuid().ToString("N"));

        public static void Save(string folder, string name, byte[] data)
        {
            Directory.CreateDirectory(Path.Combine(Folder, folder));
            File.WriteAllBytes(Path.Combine(Folder, folder, name), data ?? new byte[0]);
        }

        public static int Count(string folder)
        {
            string dir = Path.Combine(Folder, folder);
            return Directory.Exists(dir) ? Directory.GetFiles(dir).Length : 0;
        }
    }
}
