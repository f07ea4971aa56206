namespace Syvetix.SolEFileWizard.Properties
{
    /// <summary>
    /// The wizard's art (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("Syvetix.SolEFileWizard.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap blank
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("blank"); }
        }

        internal static global::System.Drawing.Bitmap warningIcon1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("warningIcon1"); }
        }
    }
}
