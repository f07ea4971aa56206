using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;

namespace Syvetix.SyvetixCenter
{
    /// <summary>
    /// The installer class of the installer assembly, which the setup runs as its custom action
    /// (or installutil ZCustomInstaller.dll): it shows the install wizard on the folder that holds
    /// the Syvetix Software files (the setup's targetdir, else the assembly's own folder), and fails the install unless it finished.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            string targetDir = Context == null ? null : Context.Parameters["targetdir"];
            if (string.IsNullOrEmpty(targetDir))
                targetDir = Path.GetDirectoryName(typeof(ProjectInstaller).Assembly.Location);
            using (MainCustom main = new MainCustom(targetDir))
            {
                main.ShowDialog();
                if (!main.finished)
                    throw new InstallException("The Syvetix Center installation did not finish.");
            }
        }
    }
}
