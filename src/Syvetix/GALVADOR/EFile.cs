/*
 * Carries one file's raw bytes along with its name, a type tag, a sub-type, a spec ID and a
 * primary flag, as a serializable data object with no behavior of its own.
 */
using System;

namespace Syvetix.GALVADOR
{
    [Serializable]
    public class EFile
    {
        /// <summary>
        /// For WCF serialization
        /// </summary>
        public EFile()
        {
            // A default-constructed instance still carries a type tag, "EFile", rather than null.
            FileType = "EFile";
        }

        public EFile(string fileType)
        {
            FileType = fileType;
        }

        public string FileType { get; set; }
        public int SpecID { get; set; }
        public string FileName { get; set; }
        public bool IsPrimary { get; set; }
        public string SubType { get; set; }
        public byte[] FileBytes { get; set; }
    }
}
