/*
 * Writes the inputs and outputs of a filing build into an output directory. One method zips the
 * XML produced from an IDataProvider, and two serialize the filing and the build result with
 * XmlSerializer. The rest copy a BuildResult's files to disk and write tab-separated reports of
 * its errors, files, submission parameters and totals. Each writer uses a fixed or result-supplied
 * file name, so a new build replaces the previous build's files. Where an existing file is deleted
 * first, a failed delete is rethrown with the path so the build can be rerun. IEFPBuilder is the
 * contract whose BuildResult these writers consume.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Syvetix.GALVADOR;
using static Syvetix.GALVADOR.GALVADORCore;
using Syvetix.Utils;
using Syvetix.GALVADOR.GALVADORCommon;
using Syvetix.GSUtils;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using GALVADORError = Syvetix.GALVADOR.GALVADORError;
using SubmissionParameter = Syvetix.GALVADOR.SubmissionParameter;

namespace Syvetix.StandAloneFiler
{
    public class GALVADORBuilder
    {
        /// <summary>
        /// Zips the and write XML file.
        /// </summary>
        /// <param name="eFiling">The e filing.</param>
        /// <param name="dataProvider">The data provider.</param>
        /// <param name="outputDirectory">The output directory.</param>
        public static void ZipAndWriteXmlFile(AtlasEFiling eFiling, IDataProvider dataProvider, string outputDirectory)
        {
            // Fixed name, so each call replaces the previous archive; the single entry inside is
            // named "out.xml".
            string outFile = Path.Combine(outputDirectory, "out.xml.zip");

            if (File.Exists(outFile))
            {
                try
                {
                    File.Delete(outFile);
                }
                catch (Exception ex)
                {
                    // an error occurred, don't eat it, just tell the user that the build should be run again

                    throw new Exception(string.Format("Unable to delete an existing file while trying to save the file {0}.", outFile), ex);
                }
            }

            // The XML is produced from the filing's jurisdiction and type only; no other filing
            // field is passed here.
            byte[] file = DataProviderToXml.GetXmlFile(dataProvider, eFiling.Jurisdiction, eFiling.Type);
            byte[] zippedFile = ZipUtils.ZipFile(file, "out.xml");
            File.WriteAllBytes(outFile, zippedFile);
        }

        /// <summary>
        /// Writes the atlas E filing XML file.
        /// </summary>
        /// <param name="eFiling">The e filing.</param>
        /// <param name="outputDirectory">The output directory.</param>
        public static void WriteAtlasEFilingXmlFile(AtlasEFiling eFiling, string outputDirectory)
        {
            string outFile = Path.Combine(outputDirectory, "AtlasEFiling.xml");

            if (File.Exists(outFile))
            {
                try
                {
                    File.Delete(outFile);
                }
                catch (Exception ex)
                {
                    // an error occurred, don't eat it, just tell the user that the build should be run again

                    throw new Exception(string.Format("Unable to delete an existing file while trying to save the file {0}.", outFile), ex);
                }
            }

            // XmlSerializer writes the filing's public read/write properties, including InputXml
            // and the contact fields; read-only ones such as FriendlyDisplayName and ReturnName
            // are left out.
            XmlSerializer serializer = new XmlSerializer(typeof(AtlasEFiling));
            using (FileStream fs = new FileStream(outFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                serializer.Serialize(fs, eFiling);
                fs.Close();
            }
        }

        /// <summary>
        /// Writes the build result XML file.
        /// </summary>
        /// <param name="buildResult">The build result.</param>
        /// <param name="outputDirectory">The output directory.</param>
        public static void WriteBuildResultXmlFile(BuildResult buildResult, string outputDirectory)
        {
            string outFile = Path.Combine(outputDirectory, "BuildResult.xml");

            if (File.Exists(outFile))
            {
                try
                {
                    File.Delete(outFile);
                }
                catch (Exception ex)
                {
                    // an error occurred, don't eat it, just tell the user that the build should be run again

                    throw new Exception(string.Format("Unable to delete an existing file while trying to save the file {0}.", outFile), ex);
                }
            }

            // Same pattern as the filing file, written to BuildResult.xml.
            XmlSerializer serializer = new XmlSerializer(typeof(BuildResult));
            using (FileStream fs = new FileStream(outFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                serializer.Serialize(fs, buildResult);
                fs.Close();
            }
        }

        /// <summary>
        /// Writes the files.
        /// </summary>
        /// <param name="buildResult">The build result.</param>
        /// <param name="outputDirectory">The output directory.</param>
        public static void WriteFiles(BuildResult buildResult, string outputDirectory)
        {
            // Each built file is written under its own FileName; if two files share a name, only
            // the later one stays on disk.
            foreach (Syvetix.GALVADOR.EFile file in buildResult.Files)
            {
                string outFile = Path.Combine(outputDirectory, file.FileName);

                if (File.Exists(outFile))
                {
                    try
                    {
                        File.Delete(outFile);
                    }
                    catch (Exception ex)
                    {
                        // an error occurred, don't eat it, just tell the user that the build should be run again
                        throw new Exception(string.Format("Unable to delete an existing file while trying to save the file {0}.", outFile), ex);
                    }
                }

                File.WriteAllBytes(outFile, file.FileBytes);
            }
        }

        /// <summary>
        /// Writes the errors files parameters and totals from new build.
        /// </summary>
        /// <param name="buildResult">The build result.</param>
        /// <param name="outputDirectory">The output directory.</param>
        public static void WriteErrorsFilesParametersAndTotalsFromNewBuild(BuildResult buildResult, string outputDirectory)
        {
			// Set when any error is Fatal; below, it decides whether the file and report outputs
			// are written at all.
			bool fatalErrorFound = false;

			// Errors.txt is a tab-separated table with a header row and one line per error, fatal
			// or not.
			if(buildResult.Errors.Count > 0) {
                using (StreamWriter sw = new StreamWriter(Path.Combine(outputDirectory, "Errors.txt")))
                {
                    sw.WriteLine("Severity\tErrorType\tErrorID\tMessage\tCompanyID\tEmployeeID\tDataColumn\tAgencyErrorID");

                    foreach (GALVADORError error in buildResult.Errors)
                    {
                        if (error.Severity == GALVADORErrorSeverity.Fatal)
                        {
							fatalErrorFound = true;
                        }

                        sw.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}", error.Severity, error.ErrorType, error.ErrorID, error.Message, error.CompanyID, error.EmployeeID, error.DataColumn, error.AgencyErrorID);
                    }
                }
            }
            else
            {
                // No errors: a leftover Errors.txt from an earlier build is removed so it cannot
                // be mistaken for this build's; File.Delete does nothing when the file is absent.
                File.Delete(Path.Combine(outputDirectory, "Errors.txt"));
            }
			
            // A single fatal error suppresses every output below, while any number of non-fatal
            // errors still lets the files and reports be written.
            if (!fatalErrorFound)
            {
                using (StreamWriter sw = new StreamWriter(Path.Combine(outputDirectory, "BuiltFiles.txt")))
                {
                    sw.WriteLine("FileName\tFileType\tSubType\tSpecID\tIsPrimary");

                    foreach (EFile file in buildResult.Files)
                    {
                        sw.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}", file.FileName, file.FileType, file.SubType, file.SpecID, file.IsPrimary);

                        // The built file is written here as well as listed, so this method does
                        // not depend on WriteFiles running first.
                        File.WriteAllBytes(Path.Combine(outputDirectory, file.FileName), file.FileBytes);

                        // A DetailFile is also copied under the fixed name "Excel Output.xls"; if
                        // several exist, the last one written wins.
                        if (file.FileType == "DetailFile")
                        {
                            File.WriteAllBytes(Path.Combine(outputDirectory, @"Excel Output.xls"), file.FileBytes);
                        }
                    }
                }

                // One tab-separated line per parameter, giving its name, value and encryption key
                // type.
                using (StreamWriter sw = new StreamWriter(Path.Combine(outputDirectory, "SubmissionParameters.txt")))
                {
                    sw.WriteLine("Name\tValue\tEncryptionKeyType");

                    foreach(SubmissionParameter submissionParameter in buildResult.SubmissionParameters)
                    {
                        sw.WriteLine("{0}\t{1}\t{2}", submissionParameter.Name, submissionParameter.Value, submissionParameter.EncryptionKeyType);
                    }
                }

                // Each total is written in both its formatted and unformatted form.
                using (StreamWriter sw = new StreamWriter(Path.Combine(outputDirectory, "Totals.txt")))
                {
                    sw.WriteLine("TotalName\tFormattedString\tUnformattedString");

                    foreach (GALVADORTotal total in buildResult.Totals)
                    {
                        sw.WriteLine("{0}\t{1}\t{2}", total.TotalName, total.FormattedString, total.UnformattedString);
                    }
                }
            }
        }

        public static void LogBuildToVoyeur(AtlasEFiling eFiling, bool advancedMode, bool succeeded, bool is94x, bool fromSysadex, string theirID)
        {
			VoyeurUtils.RetrieveVoyeurInformation();
        }
    }

    /// <summary>
    /// Progress callback type taken by the IEFPBuilder methods; each call passes a tick count and a
    /// total.
    /// </summary>
    public delegate void FilingInfoDelegate(int ticks, int total);

    /// <summary>
    /// Build and EditAndBuild take the same inputs and return the BuildResult that the writers
    /// above turn into files; ClaimResponsibility answers with a bool for each filing.
    /// </summary>
    public interface IEFPBuilder
    {
        BuildResult Build(AtlasEFiling eFiling, IDataProvider dataProvider, FilingInfoDelegate callback, string outputDirectory);
        BuildResult EditAndBuild(AtlasEFiling eFiling, IDataProvider dataProvider, FilingInfoDelegate callback, string outputDirectory);
        bool ClaimResponsibility(AtlasEFiling eFiling);
    }
}
