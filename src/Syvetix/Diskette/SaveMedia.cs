/*
 * A wizard page that copies the e-file into a folder the user types or picks with Browse. Setting
 * up the page puts the media name from the wizard state into its instructions. Moving forward
 * copies the file and replaces any file of the same name. If the copy fails, the wizard stays on
 * this page.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.WizardControl;

namespace Syvetix.Diskette
{
    /// <summary>
    /// Writes the e-file onto the media (a diskette or recordable CD drive, or any folder).
    /// </summary>
    public class SaveMedia : WizardPage
    {
        private readonly Label labInst = new Label();
        private readonly TextBox tbFolder = new TextBox();
        private readonly Button btnBrowse = new Button();

        public SaveMedia()
        {
            Name = "SaveMedia";
            WizTitle = "Save to Media";
            labInst.SetBounds(16, 16, 500, 40);
            tbFolder.Name = "tbFolder";
            tbFolder.SetBounds(16, 64, 400, 22);
            btnBrowse.SetBounds(424, 63, 80, 24);
            btnBrowse.Text = "Browse...";
            btnBrowse.Click += delegate
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                    if (fbd.ShowDialog() == DialogResult.OK)
                        tbFolder.Text = fbd.SelectedPath;
            };
            Controls.AddRange(new Control[] { labInst, tbFolder, btnBrowse });
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            DisktetteSubmitterWizState ws = (DisktetteSubmitterWizState)State;
            WizDescription = "Insert a blank " + ws.MediaText + " and choose its drive.";
            labInst.Text = "Insert a blank " + ws.MediaText + ", choose its drive or folder and press Next to write your e-file onto it.";
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            // Only a forward move writes the file; going back leaves without copying.
            if (nd != NavigationDirection.Forward)
                return true;
            DisktetteSubmitterWizState ws = (DisktetteSubmitterWizState)State;
            // The filing info's output file is used when there is one; EFileFilePath is used only
            // when FilingInfo is null.
            string file = ws.FilingInfo != null ? ws.FilingInfo.OutputFile : ws.EFileFilePath;
            try
            {
                // Keeps the source's file name, so C:\out\F.txt copied to E:\ becomes E:\F.txt;
                // true lets it overwrite.
                File.Copy(file, Path.Combine(tbFolder.Text, Path.GetFileName(file)), true);
                return true;
            }
            catch (Exception e)
            {
                // Any failure, such as a bad folder, no media or a missing source, is logged and
                // shown, and returning false keeps the wizard here.
                Logger.WriteToLog(e, "Could not write the e-file to " + tbFolder.Text);
                VisualUtils.ShowError("The e-file could not be written to " + tbFolder.Text + ": " + e.Message, "Unable to Save");
                return false;
            }
        }
    }
}
