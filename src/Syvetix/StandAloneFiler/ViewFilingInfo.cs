/*
 * Fills a read-only text box with the filing's name, e-file path, counts, totals and messages as
 * plain text, plus the build log when the old path recorded errors. The text is rebuilt each time
 * the page is set up.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syvetix.WizardControl;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// The submitter wizard's first page: the built filing, its file, totals and errors.
    /// </summary>
    public class ViewFilingInfo : WizardPage
    {
        private readonly TextBox tbInfo = new TextBox();

        public ViewFilingInfo()
        {
            Name = "ViewFilingInfo";
            WizTitle = "Filing Information";
            WizDescription = "Review the filing before you submit it.";
            tbInfo.Name = "tbInfo";
            tbInfo.Multiline = true;
            tbInfo.ReadOnly = true;
            tbInfo.TabStop = false;
            tbInfo.ScrollBars = ScrollBars.Vertical;
            tbInfo.Dock = DockStyle.Fill;
            Controls.Add(tbInfo);
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            SubmitterWizardState ws = (SubmitterWizardState)State;
            FilingInfo fi = ws.FilingInfo;
            string file = fi != null ? fi.OutputFile : ws.EFileFilePath;
            // For the old path, totals come from FilingInfo.GetTotalsFile, but only while the
            // output directory still exists.
            string totals = fi != null && Directory.Exists(fi.OutputDirectory) ? fi.GetTotalsFile() : ws.TotalsHtmlFilePath;
            string text = (fi != null ? fi.Name : ws.AtlasEFiling != null ? ws.AtlasEFiling.FriendlyDisplayName : ws.CrmJurisdiction + " " + ws.CrmTaxType) + Environment.NewLine
                + "E-file: " + (file ?? "(none)") + Environment.NewLine;
            if (fi != null)
                text += "Errors: " + fi.ErrorCount + "    Employees: " + fi.TotalEmployees + Environment.NewLine;
            foreach (string html in new string[] { totals, ws.MessagesFilePath })
                if (html != null && File.Exists(html))
                    text += Environment.NewLine + Regex.Replace(Regex.Replace(File.ReadAllText(html), "<style.*?</style>|</tr>|</h\\d>|<br\\s*/?>", Environment.NewLine, RegexOptions.Singleline), "<[^>]+>", " ");
            // FileBuilder derives ErrorCount from log.tmp's line count, so the log is shown only
            // alongside a nonzero count.
            if (fi != null && fi.ErrorCount > 0 && File.Exists(fi.OutputDirectory + "log.tmp"))
                text += Environment.NewLine + File.ReadAllText(fi.OutputDirectory + "log.tmp");
            tbInfo.Text = text;
        }
    }
}
