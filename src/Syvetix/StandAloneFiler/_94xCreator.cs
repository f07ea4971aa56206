/*
 * Produces a 940 filing for reporting years before 2011 in two stages. First it obtains a GSF file
 * named output.gsf in the output directory. In advanced mode the editor is shown so the user can
 * edit that file, an existing file is otherwise reused as is, and when there is neither the
 * builder makes it from the input XML. The checker then writes an error count into FilingInfo, and
 * the final file is built from the GSF only when that count is zero. Build stores the filing in a
 * field that Do94xProcessing reads, so Build must run first.
 */
using System;
using Syvetix.FileBuilder;
using Syvetix.GSUtils;
using System.IO;
using System.Windows.Forms;
using Syvetix.Forms;

namespace Syvetix.StandAloneFiler
{
	public class _94xCreator : ICreator
	{
        FilingInfo FilingInfo;

        /// <summary>
		/// Build a 94x gsf file from an XML input file, then use the builder
		/// to build a 94x file from the gsf.
		/// </summary>
		/// <param name="fiToBuild">Filing to build.</param>
		/// <param name="callback">User-supplied callback for status reporting.</param>
		/// <param name="OutputFile">Path of the file that was built.</param>
		public void Build(FilingInfo fiToBuild, FilingInfoDelegate callback, out string OutputFile)
		{
            FilingInfo = fiToBuild;
            // The directory and the file name are joined without a separator, so OutputDirectory
            // must already end with one.
            OutputFile = Do94xProcessing(fiToBuild.OutputDirectory + "output.gsf");
		}
        public bool ClaimResponsibility(FilingInfo fiToBuild)
        {
            // Both conditions must hold: a 940 with RepDate in 2010 returns true, and one in 2011
            // returns false.
            return fiToBuild.SubType == "940" && fiToBuild.RepDate.Year < 2011;
        }

        private string Do94xProcessing(string outputgsf)
        {
            // Build 94x!

            // If we're in advanced mode, we should invoke the editor, which allows
            // the user to edit the GSF file.
            if (System.IO.File.Exists(outputgsf) || 
                FilingInfo.AdvancedMode)
            {
                // When the file exists but advanced mode is off, neither branch runs, and the
                // existing GSF goes straight to the checker.
                if (FilingInfo.AdvancedMode)
                {
                    try
                    {
                        Editor94x e94x = null;
                        Logger.WriteToLog("attempting to start 94x editor using previously edited gsf file.");
                        {

                            e94x = new Editor94x(FilingInfo.SubType, FilingInfo.InputXML, outputgsf, false);
                            // ShowDialog blocks until the user closes the editor, so the checker
                            // below sees the file as the editor left it.
                            e94x.ShowDialog();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteToLog(ex, "Error building 94x file from editor mode.");
                        throw new UserFriendlyException("An error occurred building your 94x file.", ex);
                    }
                }
            }
            else
            {
                try
                {
                    Logger.WriteToLog("Attempting to Build 94x GSF in normal mode using XML file.");
                    // The path that BuildFromXML returns replaces outputgsf, and that file is the
                    // one checked and built below. SubType is trimmed here, so " 940" selects
                    // f940.
                    outputgsf = Builder94x.BuildFromXML(FilingInfo.InputXML, outputgsf,
                        (FilingInfo.SubType.Trim() == "940" ? Type94x.f940 : Type94x.f94x), false);
                }
                catch (Exception ex)
                {
                    Logger.WriteToLog(ex, "Error building 94x file from XML.");
                    throw new UserFriendlyException("An error occurred building your 94X file.", ex);
                }
            }




            Logger.WriteToLog("Checking 94x GSF for errors prior to building 94x file.");
            // The checker writes its log to log.tmp in the output directory, and the count it
            // returns decides which path is returned below.
            FilingInfo.ErrorCount = Builder94x.Checker(FilingInfo.SubType, outputgsf, FilingInfo.OutputDirectory + "log.tmp");

            string output94xFile;

            if (FilingInfo.ErrorCount == 0)
            {
                try
                {
                    // The status is set before the build call, so it stays Complete even if
                    // BuildFromGSF throws.
                    FilingInfo.Status = FilingStatus.Complete;
                    Logger.WriteToLog("Attempting to build 94x file.");
                    output94xFile = Builder94x.BuildFromGSF(outputgsf, FilingInfo.OutputDirectory,
                        (FilingInfo.SubType.Trim() == "940" ? Type94x.f940 : Type94x.f94x), false);
                }
                catch (Exception ex)
                {
                    Logger.WriteToLog(ex, "Error building 94x file from GSF.");
                    throw new UserFriendlyException("An error occurred building your 94X file in Advanced Mode.", ex);
                }


            }
            else
            {
                // When there are errors, the GSF path is returned in place of a built file, and
                // ErrorCount tells the caller which of the two it got.
                return outputgsf;
            }

            return output94xFile;
        }
	}
}
