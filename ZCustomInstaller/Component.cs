namespace Syvetix.SyvetixCenter
{
    /// <summary>
    /// A set of files that the installer puts into a program folder: its name and version,
    /// the install-files folder it comes from, the folder it goes to and its update key.
    /// </summary>
    public class Component
    {
        public string name;
        public string version;
        public string folder;
        public string destpath;
        public string updatename;

        public Component(string name, string version, string folder, string destpath, string updatename)
        {
            this.name = name;
            this.version = version;
            this.folder = folder;
            this.destpath = destpath;
            this.updatename = updatename;
        }
    }
}
