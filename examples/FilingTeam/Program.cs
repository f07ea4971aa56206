// Example: what the filing team does with one filing, through GALVADORCore: validate the
// user's data (the totals they sign off on are cached), approve it, build it for submission (the
// build must match what was approved), submit a build, look up statuses and cancel.
// Usage: FilingTeam.exe payroll.xml [atlasID]
using System;
using System.IO;
using System.Linq;
using Syvetix.GALVADOR;

namespace Syvetix.Examples
{
    public static class FilingTeam
    {
        public static int Main(string[] args)
        {
            // A factory rather than one provider. Each GALVADORCore call below gets its own newly
            // built XmlDataProvider over the bytes of the same file.
            Func<IDataProvider> payroll = () => new XmlDataProvider(File.ReadAllBytes(args[0]));
            // Without a second argument, the atlas ID is looked up for a Pennsylvania withholding
            // filing.
            int atlasID = args.Length > 1 ? int.Parse(args[1]) : GALVADORCore.GetAtlasID(SubmissionType.Filing, "US-PA", "Withholding", null);
            DateTime start = new DateTime(2025, 10, 1), end = new DateTime(2025, 12, 31), due = new DateTime(2026, 1, 31);
            const int parentCompanyID = 1, workspaceID = 7;
            const string theirCompanyID = "KEYSTONE";
            var workspace = SourceWorkspaceType.GSC;
            int contactID = GALVADORCore.GetContactID("Pat Lee", "pat@example.com", "717-555-0100", "", parentCompanyID);

            // Validation returns errors with severities and the computed totals. Only errors of
            // severity Error end the run, with exit code 1; the others are printed and the run
            // goes on.
            var validation = GALVADORCore.ValidateForGALVADORBuildAndSubmit(payroll(), SubmissionType.Filing, atlasID, start, end, end, parentCompanyID, contactID, theirCompanyID, workspace, workspaceID, 1, due);
            Console.WriteLine("validate atlas {0}: {1} error(s)", atlasID, validation.Errors.Count);
            foreach (var error in validation.Errors)
                Console.WriteLine("  {0} {1}: {2}", error.Severity, error.ErrorID, error.Message);
            foreach (var total in validation.Totals)
                Console.WriteLine("  {0} = {1}", total.TotalName, total.FormattedString);
            if (validation.Errors.Any(e => e.Severity == GALVADORErrorSeverity.Error))
                return 1;

            // The returned identifier names the approved submission for the build and status calls
            // that follow. Both out values are discarded.
            string approved = GALVADORCore.ApproveForGALVADORBuildAndSubmit(SubmissionType.Filing, atlasID, workspace, workspaceID, 1, end, start, end, null, "FilingTeam", Environment.MachineName, payroll(), out _, out _);
            Console.WriteLine("approve: {0} ({1})", approved, GALVADORCore.GetSubmissionStatus(approved));

            var built = GALVADORCore.BuildForGALVADORBuildAndSubmit(approved, payroll(), workspace);
            Console.WriteLine("build and submit: {0} ({1}), files {2}", approved, GALVADORCore.GetSubmissionStatus(approved), string.Join(", ", built.Files.Select(f => f.FileName)));

            var submitBuild = GALVADORCore.BuildForGALVADORSubmit(payroll(), SubmissionType.Filing, atlasID, start, end, end, parentCompanyID, theirCompanyID, workspace);
            // The approved build's files become a dictionary of file name to bytes for comparison
            // with a fresh build for submission. ToDictionary throws if two files share a name.
            GALVADORCore.CompareBuildEFilesVsApprovedEFiles(built.Files.ToDictionary(f => f.FileName, f => f.FileBytes), submitBuild);
            Console.WriteLine("compare: the build for submit matches the approved build");

            // The submission sends the build for submit, not the approved build. The argument
            // after workspaceID is 2 here, where the validation and approval calls passed 1.
            string submitted = GALVADORCore.SubmitForGALVADOR(submitBuild, SubmissionType.Filing, atlasID, start, end, end, due, parentCompanyID, theirCompanyID, "Keystone Widgets Inc", contactID, workspace, workspaceID, 2);
            Console.WriteLine("submit: {0} ({1})", submitted, GALVADORCore.GetSubmissionStatus(parentCompanyID, theirCompanyID, workspace, workspaceID, 2, SubmissionType.Filing, atlasID, end));

            // The submission just made is cancelled with a reason, and its status is read again
            // afterwards to show the result.
            Console.WriteLine("cancel {0}: {1} ({2})", submitted, GALVADORCore.CancelSubmission(submitted, "Sent twice"), GALVADORCore.GetSubmissionStatus(submitted));
            return 0;
        }
    }
}
