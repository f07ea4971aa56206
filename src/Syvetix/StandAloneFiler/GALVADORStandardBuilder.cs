/*
 * Builds a filing through the core self-submit build, then empties the output directory and writes
 * the filing description, the build result, the generated files and the error, parameter and total
 * files into it, reporting progress through the callback. EditAndBuild first shows a modal editor
 * and then hands off to Build. ClaimResponsibility declines two filing IDs and accepts all others.
 */
using Syvetix.GALVADOR;
using Syvetix.GALVADOR.Editor;
using static Syvetix.GALVADOR.GALVADORCore;
using System;
using System.IO;
using System.Windows.Forms;

namespace Syvetix.StandAloneFiler
{
    public class GALVADORStandardBuilder : IEFPBuilder
    {
        public BuildResult Build(AtlasEFiling eFiling, IDataProvider dataProvider, FilingInfoDelegate callback, string outputDirectory)
        {
            // The build runs before the directory is cleared, so if it throws, the earlier output
            // stays in place.
            BuildResult createResult = GALVADORCore.BuildForSelfSubmit(dataProvider, eFiling.SubmissionType, eFiling.AtlasID, eFiling.ReportingPeriodBeginDate, eFiling.ReportingPeriodEndDate, SourceWorkspaceType.PTM);
            
            callback(PluginStageEnum.Saving, 4);

            // Only top-level files are deleted and subdirectories are kept. A file that fails to
            // delete is skipped silently and can remain beside the new output.
            foreach (string file in Directory.EnumerateFiles(outputDirectory))
            {
                try
                {
                    File.Delete(file);
                }
                catch
                {
                    // No-op
                }
            }
            
            GALVADORBuilder.WriteAtlasEFilingXmlFile(eFiling, outputDirectory);
            GALVADORBuilder.WriteBuildResultXmlFile(createResult, outputDirectory);

            GALVADORBuilder.WriteFiles(createResult, outputDirectory);
            GALVADORBuilder.WriteErrorsFilesParametersAndTotalsFromNewBuild(createResult, outputDirectory);
            callback(PluginStageEnum.FinishSave, 4);
            callback(PluginStageEnum.Complete, 4);
            return createResult;
           
        }

        public BuildResult EditAndBuild(AtlasEFiling eFiling, IDataProvider dataProvider, FilingInfoDelegate callback, string outputDirectory)
        {
            var editForm = new PTSEditForm("Filing", eFiling.Jurisdiction, eFiling.Type, eFiling.AtlasID, dataProvider, eFiling.FriendlyDisplayName, eFiling.CrmMagMediaType, eFiling.CrmSubType);
            
            var result = editForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                // On OK the form's DataProvider is passed on, so the edits made in the dialog are
                // what get built.
                return this.Build(eFiling, editForm.DataProvider, callback, outputDirectory);
            }

           

            if (result == DialogResult.Cancel)
            {
                // Cancel still builds, but it drops any edits and uses the caller's original
                // provider.
                return this.Build(eFiling, dataProvider, callback, outputDirectory);
            }

            // Any result other than OK or Cancel throws without building.
            throw new Exception("Error occured in Advanced Mode Editor that returned an unknown DialogResult.");
        }

        public bool ClaimResponsibility(AtlasEFiling eFiling)
        {
            // Returns false only for AtlasID 5 or 12, and every other ID is claimed.
            if(eFiling.AtlasID == 5 || eFiling.AtlasID == 12)
            {
                return false;
            }
            else
                return true;

            
        }
    }
}
