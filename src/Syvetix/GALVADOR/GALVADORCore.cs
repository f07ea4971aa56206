/*
 * Builds, validates, approves and records electronic filings and payments. It combines a data
 * provider's company and payroll rows with specs, parameter scripts and submission rows fetched
 * through the web service client. BuildEFiles is the shared core: it renders each spec as a PDF,
 * text or Excel file, gathers totals from a matching totaler or from payment sums, and throws when
 * writer or XSD-type errors remain. Validation runs the validators, then a validate-only build,
 * then the validators again; service submission also collects parameters from scripts. Validators
 * and totalers are discovered by reflection once and kept in static lists. The remaining members
 * convert between core types and the service's strings and arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Reflection;

using Syvetix.GALVADOR.GALVADORCommon;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// This class contains the logic for validating, building, and submitting (self and galvador), EFPs
    /// </summary>
    public class GALVADORCore
    {
        /// <summary>
        /// Filled lazily by GetTotaler with one instance of every class in this assembly that
        /// implements IEFPTotaler. It is static, so every call in the process shares the same
        /// instances and any state they keep. It is refilled only while it is null or empty.
        /// </summary>
        private static List<IEFPTotaler> _totalers;

        private static List<string> TotalsThatShouldBeInts = new List<string>()
        {
            "Total Employees",
            "Total New Hire Employees",
            "Weeks Worked",
            "Hours Worked",
            "Worked On 12th",
            "Total Vendors",
            "Total 1099s",
            "Total 1098s",
            "Total W2Gs",
            "Total 1042s",
            "Total 8027s",
            "Total T4s",
            "Total T4As",
            "Total T5s",
            "Total RL1s",
            "Total RL2s"
        };

        [DllImport("msvcrt.dll")]
        private static extern int memcmp(byte[] b1, byte[] b2, IntPtr count);

        //////////////////////////////////////////////////////////////////////////////////////
        ///// PUBLIC INTERFACE
        //////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// This method builds, and validates an GALVADOR that will be self submitted
        /// </summary>
        public static BuildResult BuildForSelfSubmit(IDataProvider dataProvider, SubmissionType submissionType, int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, SourceWorkspaceType sourceWorkspaceType)
        {

            // validateOnly stays false here, so the creators produce full output. Writer or
            // XSD-type errors throw from BuildEFiles before any parameter script runs, so a failed
            // build never reaches parameter collection.
            var result = BuildEFiles(dataProvider, submissionType, sourceWorkspaceType, atlasID, reportingPeriodStart, reportingPeriodEnd);

            // Self-submit never asks the service for marriage information, so scripts are
            // requested with that flag fixed false. Collector errors are not turned into
            // exceptions on this path, unlike the ValidateSubmissionParameters route used by the
            // service submit methods.
            List<SubmissionParameterCollector.SubmissionParameterResult> buildSubmissionParameterList = BuildSubmissionParametersForSelfSubmit(dataProvider, submissionType, atlasID, reportingPeriodStart, reportingPeriodEnd);
            foreach (var param in buildSubmissionParameterList)
            {
                // Each merged script result becomes a SubmissionParameter that keeps its
                // encryption key type. Names are already unique at this point because the builder
                // merges duplicates by name.
                result.SubmissionParameters.Add(new SubmissionParameter(param.Name, param.Value, param.EncryptionKeyType));
            }

            return result;
        }


        /// <summary>
        /// This method builds, and validates an GALVADOR that will be submitted by GALVADORTeam using a friendlySubmissionID as its identifier
        /// </summary>
        public static BuildResult BuildForGALVADORBuildAndSubmit(string friendlySubmissionID, IDataProvider dataProvider, SourceWorkspaceType sourceWorkspaceType)
        {
            //Retrieve Submission Row from GALVADORWebService
            var submission = GALVADORWebService.Client.GetSubmissionInfoFromFriendlySubmissionID(friendlySubmissionID);

            // An unknown friendly ID stops everything before any build, so nothing is stored for
            // it; the ID is echoed in the message to help trace the lookup.
            if (submission == null)
                throw new Exception("You have asked to build something for an GALVADOR Build and Submit, but the friendly submission ID you provided isn't in the submissions table ('" + friendlySubmissionID + "')");

            // Submission type, atlas ID and reporting period come from the stored row, not from
            // the caller, so the rebuild uses what was approved. The stored type string is mapped
            // case-insensitively and throws on any value other than filing, payment or
            // filing-and-payment.
            var result = BuildEFiles(dataProvider, GetGALVADORCoreSubmissionType(submission.SubmissionType), sourceWorkspaceType, submission.AtlasID, submission.ReportingPeriodStartDate, submission.ReportingPeriodEndDate);

            // The comparison against approved totals runs only when the build produced at least
            // one file or one error; a build with neither skips it. Any mismatch throws, which
            // also prevents the storage calls below.
            if (result.Files.Count > 0 || result.Errors.Count > 0)
            {
                Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[] dbTotals = GALVADORWebService.Client.GetSubmissionTotalsBySubmissionID(submission.SubmissionID);
                // The service totals are turned back into core totals holding only a name and a
                // value before being compared with the fresh build's totals and the stored
                // submission row.
                CompareBuildTotalsVsApprovedTotals(GetGALVADORCoreTotals(dbTotals), result.Totals, submission);
            }

            //Build submission paremters And Save Them As Well
            List<SubmissionParameterCollector.SubmissionParameterResult> buildSubmissionParameterList = ValidateSubmissionParameters(dataProvider, result, GetGALVADORCoreSubmissionType(submission.SubmissionType), submission.AtlasID, submission.ReportingDate, submission.ReportingPeriodStartDate, submission.ReportingPeriodEndDate, submission.ParentCompanyID, submission.TheirCompanyID, GetGALVADORCoreWorkspaceType(submission.SourceWorkspaceType), isForValidate: false);
            foreach (var param in buildSubmissionParameterList)
            {
                result.SubmissionParameters.Add(new SubmissionParameter(param.Name, param.Value, param.EncryptionKeyType));
            }

            //Send everything to the galvadorWebService so they can be used while submitting later
            GALVADORWebService.Client.StoreEFilesForGALVADORSubmission(submission.SubmissionID, GetWebServiceEFiles(result.Files));
            GALVADORWebService.Client.StoreSubmissionParametersForGALVADORSubmission(submission.SubmissionID, GetWebServiceSubmissionParameters(result.SubmissionParameters));

            return result;
        }

        /// <summary>
        /// This method builds, and validates an GALVADOR that will be submitted to GALVADORTeam, and gathers the submission parameters needed to submit it.
        /// </summary>
        public static BuildResult BuildForGALVADORSubmit(IDataProvider dataProvider, SubmissionType submissionType, int atlasID, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, DateTime reportingDate, int parentCompanyID, string theirCompanyID, SourceWorkspaceType sourceWorkspaceType)
        {

            var result = BuildEFiles(dataProvider, submissionType, sourceWorkspaceType, atlasID, reportingPeriodStartDate, reportingPeriodEndDate);

            // Unlike self-submit, this path asks the service for marriage information before
            // choosing scripts. The first collector error that is not a defaulted optional field
            // is raised as an ArgumentNullException naming the field, so the caller gets an
            // exception instead of an entry in result.Errors.
            List<SubmissionParameterCollector.SubmissionParameterResult> buildSubmissionParameterList = ValidateSubmissionParameters(dataProvider, result, submissionType, atlasID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, parentCompanyID, theirCompanyID, sourceWorkspaceType, isForValidate: false);
            foreach (var param in buildSubmissionParameterList)
            {
                result.SubmissionParameters.Add(new SubmissionParameter(param.Name, param.Value, param.EncryptionKeyType));
            }

            return result;
        }
        
        /// <summary>
        /// Records approval with the service and returns the submission ID it issues. The out
        /// values tell the caller whether a linked spouse submission still needs the user's
        /// approval and which atlas ID that spouse has. For DMF filings the waiting flag is cleared
        /// when no payment turns out to be owed.
        /// </summary>
        public static string ApproveForGALVADORBuildAndSubmit(SubmissionType submissionType, int atlasID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, DateTime reportingDate, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, DateTime? scheduledSubmissionDate, string approvedProcess, string approvedHost, IDataProvider provider, out bool waitingForUserToApproveSpouse, out int spouseAtlasID)
        {
            // Any year of 1900 or earlier is rejected, which also catches DateTime.MinValue (year
            // 1) passed for an unset date. The check runs before any service call, so nothing is
            // recorded for bad dates.
            if (reportingPeriodEndDate.Year <= 1900 || reportingPeriodStartDate.Year <= 1900 || reportingDate.Year <= 1900)
            {
                throw new ArgumentOutOfRangeException("Please provide valid reporting dates.");
            }

            String paymentFrequency = null;
            // If several Submitter rows carry PaymentFrequency, the last one wins. With none, the
            // value stays null and is passed to the service as null.
            foreach (Dictionary<string, object> company in provider.Submitter)
            {
                if (company.ContainsKey("PaymentFrequency"))
                {
                    paymentFrequency = (String)company["PaymentFrequency"];
                }
            }

            int atlasIDOfSpouse = default(Int32);
            bool waitingForSpouse;
            var submissionEFPID = GALVADORWebService.Client.ApproveForGALVADORBuildAndSubmission(out waitingForSpouse,
                                                                                 out atlasIDOfSpouse, GetWebServiceSubmissionType(submissionType), atlasID,
                                                                                 GetWebServiceWorkspaceType(sourceWorkspaceType), sourceWorkspaceID,
                                                                                 sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate,
                                                                                 reportingPeriodEndDate, scheduledSubmissionDate,
                                                                                 approvedProcess, approvedHost, paymentFrequency);

            // The spouse check applies only to DMF workspaces with a plain Filing type.
            // FilingAndPayment and other workspaces keep the service's answer unchanged.
            if (sourceWorkspaceType == SourceWorkspaceType.DMF && submissionType == SubmissionType.Filing)
            {
                if (waitingForSpouse)
                {
                    //tentativePayment is used to check if a payment actually needs to be made. If not, we do not need to tell a spouse to approve it as it is a wasted effort on their end.
                    var paymentInfo = GALVADORWebService.Client.GetPaymentInfo(atlasIDOfSpouse);
                    // The filing info is read for this atlas ID while the payment info is read for
                    // the spouse's atlas ID. The filing jurisdiction and the payment type together
                    // pick the liability and payment history checked below.
                    var filingInfo = GALVADORWebService.Client.GetFilingInfo(atlasID);
                    // With no payment info for the spouse, the waiting flag from the service
                    // stands as returned.
                    if (paymentInfo != null)
                    {
                        var paymentType = paymentInfo.Type;
                        var tentativePayment = provider.TotalLiability(null, filingInfo.Jurisdiction, paymentInfo.Type, null);
                        // Worked example: a liability of 500 with payments of 500 makes
                        // alreadyPaidInFull true and clears the flag. A liability of 500 with
                        // payments of 300 keeps the user waiting. A liability of 0 clears the flag
                        // without reading payment history at all.
                        var noNeedForPayment = (tentativePayment == 0);
                        var alreadyPaidInFull = false;
                        if (!noNeedForPayment)
                        {
                            var paymentsSoFar = provider.TotalPaymentHistory(null, filingInfo.Jurisdiction, paymentType, null);
                            alreadyPaidInFull = (paymentsSoFar >= tentativePayment);
                        }

                        if (noNeedForPayment || alreadyPaidInFull)
                        {
                            waitingForSpouse = false;
                        }
                    }
                }
            }

            // The out parameters are assigned only here, after the service call and the spouse
            // check have finished; an exception from the service leaves the caller without values.
            spouseAtlasID = atlasIDOfSpouse;
            waitingForUserToApproveSpouse = waitingForSpouse;

            return submissionEFPID;
        }

        /// <summary>
        /// Stores an already-built result as a submission row in one service call, with totals,
        /// parameters and files converted to service arrays, and returns the ID the service issues.
        /// Submission and workspace types are sent as enum names through ToString, for example
        /// "FilingAndPayment". Nothing is rebuilt or validated here, so the caller must pass a
        /// BuildResult from one of the build methods.
        /// </summary>
        public static string SubmitForGALVADOR(BuildResult buildResult, SubmissionType submissionType, int atlasID, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, DateTime reportingDate, DateTime dueDate, int parentCompanyID, string theirCompanyID, string companyName, int contactID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, bool isTest = false)
        {
            var submissionEFPID = GALVADORWebService.Client.InsertSubmissionRowAsBuilt(GetWebServiceSubmissionTotals(buildResult.Totals), GetWebServiceSubmissionParameters(buildResult.SubmissionParameters), GetWebServiceEFiles(buildResult.Files), submissionType.ToString(), parentCompanyID, theirCompanyID, companyName, contactID, atlasID, sourceWorkspaceType.ToString(), sourceWorkspaceID, sourceWorkspaceHistoryID, reportingPeriodStartDate, reportingPeriodEndDate, reportingDate, dueDate,
                                                                             isTest: isTest);
            return submissionEFPID;
        }

        //////////////////////////////////////////////////////////////////////////////////////
        ///// INTERNALS
        //////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// This method builds the efiles for an GALVADOR based on the type, and the specs setup with the atlasID
        /// </summary>
        private static BuildResult BuildEFiles(IDataProvider dataProvider, SubmissionType submissionType, SourceWorkspaceType sourceWorkspaceType, int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, bool validateOnly = false)
        {
            // This list is replaced, not appended to, by each buildable text or Excel spec, so the
            // totals of the last buildable spec processed are the ones passed on to the totaler or
            // payment totals.
            var totals = new List<GALVADORTotal>();
            var result = new BuildResult();

            // Specs are fetched by atlas ID, submission type and workspace type, with both types
            // sent as their enum names.
            var dbSpecs = GALVADORWebService.Client.GetSpecsBySourceWorkspaceType(atlasID, submissionType.ToString(), sourceWorkspaceType.ToString());

            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo FileInfo = null;
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo PayInfo = null;

            // Filing and FilingAndPayment read filing info; Payment reads payment info. Only one
            // of FileInfo and PayInfo is set on any build, and the later jurisdiction and type
            // branches read whichever one matches isFiling.
            bool isFiling = (
                submissionType == SubmissionType.Filing ||
                submissionType == SubmissionType.FilingAndPayment);

            if (isFiling == true)
            {
                FileInfo = GALVADORWebService.Client.GetFilingInfo(atlasID);
            }
            else
            {
                PayInfo = GALVADORWebService.Client.GetPaymentInfo(atlasID);
            }

            foreach (var spec in dbSpecs)
            {

                // A spec counts toward errors and totals when it is primary, or when it is the
                // only spec returned. Non-primary specs among several still produce files, but
                // their errors and totals are not collected.
                var isOfBuildableSpecType = spec.IsPrimary || dbSpecs.Count() == 1;

                bool specSyText = false;
                // On the three listed host names only, DMF builds for jurisdictions starting with
                // "US-PA-" use just the specs whose names end in "V2". On every other host
                // specSyText stays false and every spec is built.
                if (System.Environment.MachineName == "DEVHOST1.example" || System.Environment.MachineName == "DEVHOST2.example" || System.Environment.MachineName == "DEVHOST3.example")
                {
                    if (sourceWorkspaceType == SourceWorkspaceType.DMF && FileInfo.Jurisdiction.StartsWith("US-PA-"))
                    {
                        isOfBuildableSpecType = spec.Name.EndsWith("V2");
                        specSyText = true;
                    }
                }

                // A spec is built unless the host rule above applied and marked it non-buildable.
                // Example: with the rule active, a spec named "FormV2" is built and one named
                // "Form" is skipped entirely, producing no file at all.
                if (specSyText == false || isOfBuildableSpecType)
                {
                    // The creator type picks the writer. Any value other than "PDF", "Text" or
                    // "Excel" throws and aborts the whole build, including files already created
                    // for earlier specs.
                    if (spec.CreatorType == "PDF")
                    {
                        var pdfCreator = new PdfCreator();
                        var pdfBytes = pdfCreator.CreatePdf(spec.File, spec.PdfTemplate, dataProvider);
                        var pdfType = pdfCreator.PDFType.ToString(); //default
                        var pdfSubtype = "PDF";
                        // Federal ("US") withholding and unemployment filings store the PDF as a
                        // DetailFile with no subtype. Other filings and all payments keep the PDF
                        // creator's own type and the "PDF" subtype.
                        if (isFiling == true && FileInfo.Jurisdiction == "US")
                        {
                            if (FileInfo.Type == "Withholding" || FileInfo.Type == "Unemployment")
                            {
                                pdfType = "DetailFile";
                                pdfSubtype = null;
                            }
                        }
                        // PDF output contributes only a file. No errors or totals are read from
                        // the PDF creator, so a build made only of PDF specs ends with an empty
                        // creator total list.
                        result.Files.Add(new EFile(pdfType) { SpecID = spec.SpecID, FileName = pdfCreator.FileName, FileBytes = pdfBytes, IsPrimary = spec.IsPrimary, SubType = pdfSubtype });
                    }
                    else if (spec.CreatorType == "Text")
                    {
                        var fileCreator = new EFileCreatorText();

                        byte[] detailbytes = null;
                        // validateOnly is passed straight to the text creator. detailbytes
                        // receives optional detail output produced alongside the main efile and
                        // may come back null or empty.
                        var efileBytes = fileCreator.CreateEFile(spec.File, dataProvider, out detailbytes, validateOnly);
                        result.Files.Add(new EFile("EFile") { SpecID = spec.SpecID, FileName = fileCreator.FileName, FileBytes = efileBytes, IsPrimary = spec.IsPrimary });

                        // For federal withholding and unemployment filings the detail file is
                        // typed "NA" instead of "DetailFile"; all other filings and every payment
                        // keep "DetailFile".
                        string detailFileType = "DetailFile";
                        if (isFiling == true && FileInfo.Jurisdiction == "US")
                        {
                            if (FileInfo.Type == "Withholding" || FileInfo.Type == "Unemployment")
                            {
                                detailFileType = "NA";
                            }
                        }
                        
                        // A null or empty detail output adds no file, so each text spec yields
                        // either one or two EFile entries.
                        if (detailbytes != null && detailbytes.Length > 0)
                        {
                            // This name is used only if GetFileNameWithoutExtension throws, for
                            // example on invalid path characters. For a creator file named
                            // "w2.xml" the normal result is "detail_w2.tab", while this fallback
                            // would give "detailw2.xml.tab".
                            string filename = "detail" + fileCreator.FileName + ".tab";
                            try
                            {
                                filename = "detail_" + Path.GetFileNameWithoutExtension(fileCreator.FileName) + ".tab";
                            }
                            catch
                            {
                                ;
                            }
                            // The detail file shares the spec's ID and IsPrimary flag, so for
                            // primary specs CompareBuildEFilesVsApprovedEFiles checks it by name
                            // and content just like the main efile.
                            result.Files.Add(new EFile(detailFileType) { SpecID = spec.SpecID, FileName = filename, FileBytes = detailbytes, IsPrimary = spec.IsPrimary });
                        }

                        // Only buildable specs feed errors and totals. The XSD check below runs
                        // only when the writer reported no Error-severity issue, so a file already
                        // known to be wrong is not sent for schema checking.
                        if (isOfBuildableSpecType)
                        {
                            result.Errors.AddRange(fileCreator.Errors);
                            totals = fileCreator.Totals;

                            //Let's make sure the XML we produced validates
                            if (!fileCreator.Errors.Any(ce => ce.Severity == GALVADORErrorSeverity.Error))
                            {
                                //validate the produced efile if the XSD for it exists
                                var validator = GALVADORXsdValidationHelper.GetXSDValidatorForSpec(spec.SpecID);
                                // A null validator means no XSD is set up for this spec, and the
                                // file is accepted as written.
                                if (validator != null)
                                {
                                    // The schema is fetched from the service for this spec on
                                    // every build that reaches this point.
                                    var xsdSchema = GALVADORWebService.Client.GetXSDSchemaForSpec(spec.SpecID);
                                    var xsdValidationErrors = validator.ValidateFile(spec.SpecID, efileBytes, xsdSchema);
                                    // The detailed schema errors are not added to the result. The
                                    // user gets one generic EFile error with code 3047, and the
                                    // details are sent to the service's validation error email
                                    // together with the spec ID.
                                    if (xsdValidationErrors.Any())
                                    {
                                        result.Errors.Add(new GALVADORError("The efile created did not pass validation required by the taxing agency. Please contact support to resolve the issue.", GALVADORErrorType.EFile, GALVADORErrorSeverity.Error, null, null, null, null, null, 3047));

                                        GALVADORWebService.Client.SendXMLValidationErrorEmail(GetWebServiceGALVADORErrors(xsdValidationErrors), spec.SpecID);
                                    }
                                }
                            }
                        }
                    }
                    else if (spec.CreatorType == "Excel")
                    {
                        // The Excel writer follows the same steps as the text writer, including
                        // the detail file naming and typing, but has no XSD check.
                        var fileCreator = new EFileCreatorExcel();

                        byte[] detailbytes = null;
                        var efileBytes = fileCreator.CreateEFile(spec.File, dataProvider, out detailbytes, validateOnly);
                        result.Files.Add(new EFile("EFile") { SpecID = spec.SpecID, FileName = fileCreator.FileName, FileBytes = efileBytes, IsPrimary = spec.IsPrimary });

                        string detailFileType = "DetailFile";
                        if (isFiling == true && FileInfo.Jurisdiction == "US")
                        {
                            if (FileInfo.Type == "Withholding" || FileInfo.Type == "Unemployment")
                            {
                                detailFileType = "NA";
                            }
                        }

                        if (detailbytes != null && detailbytes.Length > 0)
                        {
                            string filename = "detail" + fileCreator.FileName + ".tab";
                            try
                            {
                                filename = "detail_" + Path.GetFileNameWithoutExtension(fileCreator.FileName) + ".tab";
                            }
                            catch
                            {
                                ;
                            }
                            result.Files.Add(new EFile(detailFileType) { SpecID = spec.SpecID, FileName = filename, FileBytes = detailbytes, IsPrimary = spec.IsPrimary });
                        }

                        if (isOfBuildableSpecType)
                        {
                            result.Errors.AddRange(fileCreator.Errors);
                            totals = fileCreator.Totals;
                        }
                    }
                    else
                    {
                        // The message carries the unknown CreatorType so the bad spec row can be
                        // found.
                        throw new Exception("There was no valid EFileCreator for the CreatorType of the Spec you were attempting to Validate.  Missing CreatorType = " + spec.CreatorType);
                    }
                }
            }

            // Get Data From Data Source
            var storeTotals = new List<GALVADORTotal>();
            // Collects errors reported by the totaler on the filing path. The payment path never
            // adds to it, so for payments it stays empty.
            var errorTotals = new List<GALVADORError>();

            if (isFiling == true)
            {
                // Filing totals come from the first matching totaler, after which creator values
                // overwrite matching entries. Payment totals are summed from payment history once
                // per company.
                storeTotals = GetEFilingTotals(dataProvider, FileInfo, reportingPeriodStart, reportingPeriodEnd, totals, errorTotals, submissionType, sourceWorkspaceType);
            }
            else
            {
                storeTotals = GetPaymentTotals(dataProvider, PayInfo.Jurisdiction, PayInfo.Type, reportingPeriodStart, reportingPeriodEnd, totals, errorTotals, sourceWorkspaceType);
            }

            result.Errors.AddRange(errorTotals);

            // Company prefixes are added only when the totals span more than one company ID.
            // Example: Medicare totals for two companies become "[Name A] Medicare" and "[Name B]
            // Medicare"; a company missing from the mapping gives "[] Medicare".
            var multipleCompanies = storeTotals.Select(t => t.CompanyID).Distinct().Count() > 1;
            // Built once per build. If two company rows share a CompanyID, the later name
            // overwrites the earlier one.
            var companyIDToCompanyNameMapping = GetCompanyIDCompanyNameMapping(dataProvider);
            foreach (var storeTotal in storeTotals)
            {
                if (multipleCompanies)
                {
                    var companyName = companyIDToCompanyNameMapping.ContainsKey(storeTotal.CompanyID) ? companyIDToCompanyNameMapping[storeTotal.CompanyID] :"";
                    var newTotalName = string.Format("[{0}] {1}", companyName, storeTotal.TotalName);
                    // The rename changes the total object itself, so these prefixed names are the
                    // ones stored, cached and later matched by name in
                    // CompareBuildTotalsVsApprovedTotals.
                    storeTotal.TotalName = newTotalName;
                }
                result.Totals.Add(storeTotal);
            }

            // Four groups of Error-severity issues are formed: Validation, EFile, Uncategorized
            // and XSD. Warnings fall into none of them and are returned to the caller as they are.
            var validationErrors = result.Errors.Where(e => e.ErrorType == GALVADORErrorType.Validation
                                                         && e.Severity == GALVADORErrorSeverity.Error).ToList();

            // EFile errors whose message mentions validating a total are left out of this group.
            // The generic XSD failure added above has type EFile and lacks that phrase, so it
            // lands here and is returned to the caller rather than thrown.
            var missingTotalValidationErrors = result.Errors.Where(e => e.ErrorType == GALVADORErrorType.EFile
                                                                     && !e.Message.Contains("You attempted to validate the total")
                                                                     && e.Severity == GALVADORErrorSeverity.Error).ToList();

            var fileCreatorErrors = result.Errors.Where(e => e.ErrorType == GALVADORErrorType.Uncategorized
                                                          && e.Severity == GALVADORErrorSeverity.Error).ToList();

            var xsdErrors = result.Errors.Where(e => e.ErrorType == GALVADORErrorType.XSD
                                                            && e.Severity == GALVADORErrorSeverity.Error).ToList();

            // The first list holds data problems the user can correct; the second holds writer and
            // XSD-type failures. Union also drops any error object that appears in both source
            // lists.
            var errors = validationErrors.Union(missingTotalValidationErrors).ToList();
            var errorsAfterWriting = fileCreatorErrors.Union(xsdErrors).ToList();

            if (errors.Count > 0)
            {
                errorsAfterWriting.ForEach(e => { result.Errors.Remove(e); });
            }

            // Any Uncategorized or XSD-type Error aborts the build with an exception that names
            // the atlas ID and lists each error's ToString on its own line. Validate-only builds
            // throw here too, so validation callers receive an exception instead of a result.
            if (errorsAfterWriting.Count > 0)
            {
                var errorString = "\r\nErrors found:\r\n";
                foreach (var error in errorsAfterWriting)
                {
                    errorString += error.ToString() + "\r\n";
                }

                throw new Exception(string.Format("There was an error creating the efile for this submission(AtlasID {0}).{1}", atlasID, errorString));

            }

            // The returned errors can still include warnings and Validation or EFile errors, so
            // callers decide for themselves by checking Severity.
            return result;
        }

        /// <summary>
        /// Maps each company's ID to its name using the GetString extension on the row. Duplicate
        /// IDs keep the last name seen.
        /// </summary>
        private static Dictionary<string, string> GetCompanyIDCompanyNameMapping(IDataProvider dataProvider)
        {
            var companyIDToCompanyNameMapping = new Dictionary<string, string>();
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                var companyID = company.GetString("CompanyID");
                var companyName = company.GetString("CompanyName");
                companyIDToCompanyNameMapping[companyID] = companyName;
            }

            return companyIDToCompanyNameMapping;
        }

        /// <summary>
        /// Runs every parameter script for this atlas ID and submission type and merges their
        /// results by name, later scripts overwriting earlier values. The marriage flag and
        /// isForValidate are both fixed false, and collector errors are not read.
        /// </summary>
        private static List<SubmissionParameterCollector.SubmissionParameterResult> BuildSubmissionParametersForSelfSubmit(IDataProvider dataProvider, SubmissionType submissionType, int atlasID, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate)
        {
            bool isMarriedUSFilingInformationRequired = false;
            bool isForValidate = false;

            String paymentFrequency = null;
            foreach (Dictionary<string, object> company in dataProvider.Submitter)
            {
                if (company.ContainsKey("PaymentFrequency"))
                {
                    paymentFrequency = (String)company["PaymentFrequency"];
                }
            }

            var buildSubmissionParameterList = new List<SubmissionParameterCollector.SubmissionParameterResult>();

            var parameterScripts = GALVADORWebService.Client.GetScripts(atlasID, submissionType.ToString(), isMarriedUSFilingInformationRequired);

            foreach (var parameterScript in parameterScripts)
            {
                SubmissionParameterCollector parameterCollector = new SubmissionParameterCollector();
                var submisionParameters = parameterCollector.GetSubmissionParameterValues(parameterScript.File.ToArray(), submissionType.ToString(), dataProvider, parameterScript.Jurisdiction, parameterScript.AtlasType, isForValidate, false);

                foreach (var param in submisionParameters)
                {
                    // Merge by name: a name already in the list has its Value replaced, a new name
                    // is appended. Example: a script returning X=1, then one returning X=2 and
                    // Y=3, gives X=2 and Y=3. Single throws InvalidOperationException if one
                    // script returns the same name twice.
                    if (buildSubmissionParameterList.Select(s => s.Name).Contains(param.Name))
                    {
                        buildSubmissionParameterList.Single(p => p.Name == param.Name).Value = submisionParameters.Single(p => p.Name == param.Name).Value;
                    }
                    else
                    {
                        buildSubmissionParameterList.Add(param);
                    }
                }
            }

            return buildSubmissionParameterList;
        }

        /// <summary>
        /// Like the self-submit builder, but it first asks the service whether married filing
        /// information is required, which decides which scripts run. Collector errors are handed
        /// back through the errors out list, except missing-field errors for optional parameters,
        /// which are filled with default values instead.
        /// </summary>
        private static List<SubmissionParameterCollector.SubmissionParameterResult> BuildSubmissionParameters(IDataProvider dataProvider, SubmissionType submissionType, int atlasID, DateTime reportingDate, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, int parentCompanyID, string theirCompanyID, SourceWorkspaceType sourceWorkspaceType, out List<GALVADORError> errors, bool isForValidate)
        {
            var buildSubmissionParameterList = new List<SubmissionParameterCollector.SubmissionParameterResult>();

            // errors is assigned before any service call, so a caller that gets a normal return
            // can always read it; a thrown exception replaces the result entirely.
            errors = new List<GALVADORError>();

            bool isMarriedUSFilingInformationRequired;
            int eFilingIDToLinkToPaymentSpecs;
            String paymentFrequency = null;
            foreach (Dictionary<string, object> company in dataProvider.Submitter)
            {
                if (company.ContainsKey("PaymentFrequency"))
                {
                    paymentFrequency = (String)company["PaymentFrequency"];
                }
            }

            // Only isMarriedUSFilingInformationRequired is read afterwards, to choose which
            // scripts GetScripts returns. The service decides it from the submission type, dates,
            // company IDs, workspace type and payment frequency.
            GALVADORWebService.Client.GetMarriageInformation(out isMarriedUSFilingInformationRequired, out eFilingIDToLinkToPaymentSpecs, submissionType.ToString(), atlasID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, parentCompanyID, theirCompanyID, sourceWorkspaceType.ToString(), null, paymentFrequency);

            var parameterScripts = GALVADORWebService.Client.GetScripts(atlasID, submissionType.ToString(), isMarriedUSFilingInformationRequired);

            foreach (var parameterScript in parameterScripts)
            {
                SubmissionParameterCollector parameterCollector = new SubmissionParameterCollector();
                var submisionParameters = parameterCollector.GetSubmissionParameterValues(parameterScript.File.ToArray(), submissionType.ToString(), dataProvider, parameterScript.Jurisdiction, parameterScript.AtlasType, isForValidate, false);
                foreach (GALVADORError submissionParameterError in parameterCollector.Errors)
                {
                    // Only Validation errors of Error severity whose message contains "The
                    // required field" are candidates for defaulting. Every other collector error
                    // goes straight to the errors list.
                    if (submissionParameterError.ErrorType == GALVADORErrorType.Validation &&
                        submissionParameterError.Severity == GALVADORErrorSeverity.Error &&
                        submissionParameterError.Message.Contains("The required field"))
                    {
                        // Pulls the field name out of messages shaped like: The required field
                        // 'Name' is missing. The greedy .* runs to the last matching "' is
                        // missing.", so a name that contains quotes is still captured whole.
                        Match missingEParameter = Regex.Match(submissionParameterError.Message, "The required field '(?<key>.*)' is missing.");
                        if (missingEParameter.Groups["key"].Success && !missingEParameter.Groups["key"].Value.IsNullOrWhiteSpace())
                        {
                            // The parameter is looked up by the script's atlas type and
                            // jurisdiction. A null result or a non-optional parameter leaves the
                            // error in place and it is reported.
                            var eParam = GALVADORWebService.Client.GetEParameter(parameterScript.AtlasType, parameterScript.Jurisdiction, missingEParameter.Groups["key"].Value);
                            if (eParam != null && eParam.IsOptional)
                            {
                                // Defaults by data type: boolean gets false, date gets null, money
                                // and numeric get 0m, and anything else gets an empty string. The
                                // third constructor argument is null in each case.
                                switch (eParam.DataType)
                                {
                                    case "boolean":
                                        {
                                            submisionParameters.Add(new SubmissionParameterCollector.SubmissionParameterResult(eParam.Name, false, null));
                                        } break;
                                    case "date":
                                        {
                                            submisionParameters.Add(new SubmissionParameterCollector.SubmissionParameterResult(eParam.Name, null, null));
                                        } break;
                                    case "money":
                                    case "numeric":
                                        {
                                            submisionParameters.Add(new SubmissionParameterCollector.SubmissionParameterResult(eParam.Name, 0m, null));
                                        } break;
                                    default:
                                        {
                                            submisionParameters.Add(new SubmissionParameterCollector.SubmissionParameterResult(eParam.Name, (string)string.Empty, null));
                                        } break;
                                }
                                // continue skips the errors.Add below, so a defaulted optional
                                // field is never reported as missing.
                                continue;
                            }
                        }
                    }
                    errors.Add(submissionParameterError);
                }

                // Defaulted values were added to this script's results above, so they merge like
                // real script output, and a later script's real value for the same name overwrites
                // the default.
                foreach (var param in submisionParameters)
                {
                    if (buildSubmissionParameterList.Select(s => s.Name).Contains(param.Name))
                    {
                        buildSubmissionParameterList.Single(p => p.Name == param.Name).Value = submisionParameters.Single(p => p.Name == param.Name).Value;
                    }
                    else
                    {
                        buildSubmissionParameterList.Add(param);
                    }
                }
            }

            return buildSubmissionParameterList;
        }

        /// <summary>
        /// A friendly ID the service does not know yields NoResult instead of an exception.
        /// Unrecognised status strings map to Other.
        /// </summary>
        public static SubmissionStatus GetSubmissionStatus(string friendlySubmissionID)
        {
            var submissionInfo = GALVADORWebService.Client.GetSubmissionInfoFromFriendlySubmissionID(friendlySubmissionID);
            if (submissionInfo != null)
            {
                return GetGALVADORCoreSubmissionStatus(submissionInfo.SubmissionStatus);
            }
            else
            {
                return SubmissionStatus.NoResult;
            }
        }

        /// <summary>
        /// Looks the submission up by its identifying company, workspace, type, atlas and reporting
        /// date fields instead of a friendly ID, with enums sent as their names. It returns
        /// NoResult when no row matches.
        /// </summary>
        public static SubmissionStatus GetSubmissionStatus(int parentCompanyID, string theirCompanyID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, SubmissionType submissionType, int atlasID, DateTime reportingDate)
        {
            var submissionInfo = GALVADORWebService.Client.GetSubmissionInfoFromOtherInfo(parentCompanyID, theirCompanyID, sourceWorkspaceType.ToString(), sourceWorkspaceID, sourceWorkspaceHistoryID, submissionType.ToString(), atlasID, reportingDate);
            if (submissionInfo != null)
            {
                return GetGALVADORCoreSubmissionStatus(submissionInfo.SubmissionStatus);
            }
            else
            {
                return SubmissionStatus.NoResult;
            }
        }

        /// <summary>
        /// Returns the service's boolean result unchanged; this code adds no checks of its own.
        /// </summary>
        public static bool CancelSubmission(string friendlySubmissionID, string reasongForCancellation)
        {
            var cancelResult = GALVADORWebService.Client.CancelSubmission(friendlySubmissionID, reasongForCancellation);
            return cancelResult;
        }

        /// <summary>
        /// Gets filing totals from the highest-priority matching totaler, then copies creator
        /// values onto entries whose company ID and total type match. With no matching totaler the
        /// result is empty, and creator totals are not added on their own.
        /// </summary>
        private static List<GALVADORTotal> GetEFilingTotals(IDataProvider dataProvider, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SubmissionType submissionType, SourceWorkspaceType sourceWorkspaceType)
        {
            var returndata = new List<GALVADORTotal>();

            // A "Calculated" frequency is overwritten on the FilingInfo object itself, so the
            // totaler and any later reader of that object see the derived value; for example, an
            // 89-day period becomes "Quarterly".
            if (eFiling.DefaultFrequency == "Calculated")
            {
                eFiling.DefaultFrequency = GetFilingFrequencyFromReportingDates(reportingPeriodStart, reportingPeriodEnd);
            }

            var totaler = GetTotaler(eFiling.Type, eFiling.Jurisdiction, submissionType);
            if (totaler != null)
            {
                returndata = totaler.GetTotals(dataProvider, eFiling, reportingPeriodStart, reportingPeriodEnd, totalsFromCreator, additionalErrors, sourceWorkspaceType);
            }

            //Lets set all of the totals from the totals creator again, since it was overwritting ourt values
            foreach (var creatorTotal in totalsFromCreator)
            {
                // SingleOrDefault throws if the totaler returned two totals for the same company
                // and total type. A creator total with no match is ignored.
                var coreTotal = returndata.SingleOrDefault(t => t.CompanyID == creatorTotal.CompanyID && t.TypeOfTotal == creatorTotal.TypeOfTotal);
                if (coreTotal != null)
                {
                    coreTotal.Value = creatorTotal.Value;
                }
            }

            return returndata;
        }

        /// <summary>
        /// Builds per-company payment totals from payment history between the period dates. Every
        /// company gets "Payment Amount"; federal withholding adds five named component totals
        /// before it. Each sum is requested with a null first argument, and the company ID only
        /// labels the total. Example: two companies under federal withholding give 12 totals.
        /// </summary>
        public static List<GALVADORTotal> GetPaymentTotals(IDataProvider dataProvider, string jurisdiction, string type, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors /*unused*/, SourceWorkspaceType sourceWorkspaceType /*unused*/)
        {
            List<GALVADORTotal> totals = new List<GALVADORTotal>();

            // Add the totals for each company
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                string companyID = company.GetString("CompanyID");

                if (jurisdiction == "US" && type == "Withholding")
                {
                    totals.Add(new GALVADORTotal("Federal Income Tax", dataProvider.TotalPaymentBetweenDates(null, jurisdiction, type, "Federal Income Tax", reportingPeriodStart, reportingPeriodEnd), companyID, TotalType.GALVADORFederalIncomeTaxTotal));
                    totals.Add(new GALVADORTotal("Social Security", dataProvider.TotalPaymentBetweenDates(null, jurisdiction, type, "Social Security", reportingPeriodStart, reportingPeriodEnd), companyID, TotalType.GALVADORSocialSecurityTotal));
                    totals.Add(new GALVADORTotal("Employer Social Security", dataProvider.TotalPaymentBetweenDates(null, jurisdiction, type, "Employer Social Security", reportingPeriodStart, reportingPeriodEnd), companyID, TotalType.Other));
                    totals.Add(new GALVADORTotal("Medicare", dataProvider.TotalPaymentBetweenDates(null, jurisdiction, type, "Medicare", reportingPeriodStart, reportingPeriodEnd), companyID, TotalType.GALVADORMedicareTotal));
                    totals.Add(new GALVADORTotal("Employer Medicare", dataProvider.TotalPaymentBetweenDates(null, jurisdiction, type, "Employer Medicare", reportingPeriodStart, reportingPeriodEnd), companyID, TotalType.Other));
                }

                var paymentAmount = dataProvider.TotalPaymentBetweenDates(null, jurisdiction, type, null, reportingPeriodStart, reportingPeriodEnd);
                totals.Add(new GALVADORTotal("Payment Amount", paymentAmount, companyID, TotalType.Other));
            }

            return totals;
        }

        /// <summary>
        /// Returns the first totaler, in ascending Priority, that supports the submission type,
        /// atlas type and jurisdiction, or null if none does. Every class implementing IEFPTotaler
        /// needs a public parameterless constructor, because the cache is filled with
        /// Activator.CreateInstance, and one failing constructor aborts the whole fill.
        /// </summary>
        private static IEFPTotaler GetTotaler(string atlasType, string jurisdiction, SubmissionType submissionType)
        {
            if (_totalers == null || _totalers.Count == 0)
            {
                _totalers = new List<IEFPTotaler>();

                // Cache these for speed
                var iTotalerType = typeof(IEFPTotaler);
                var totalerTypes = Assembly.GetExecutingAssembly().GetTypes().Where(t => iTotalerType.IsAssignableFrom(t) && t.IsClass);
                foreach (var type in totalerTypes)
                {
                    _totalers.Add((IEFPTotaler)Activator.CreateInstance(type));
                }
            }

            // OrderBy is a stable sort, so totalers with equal Priority keep the order in which
            // GetTypes listed them.
            foreach (IEFPTotaler totaler in _totalers.OrderBy(t => t.Priority))
            {
                if (totaler.SupportsSubmissionType(submissionType) && totaler.SupportsAtlasType(atlasType) && totaler.SupportsJurisdiction(jurisdiction))
                {
                    return totaler;
                }
            }

            return null;
        }

        /// <summary>
        /// Checks a fresh build against files cached at validation, keyed by file name. The count
        /// must match over all files, but only primary files are checked by name, length and
        /// content; non-primary files count toward the total only.
        /// </summary>
        public static void CompareBuildEFilesVsApprovedEFiles(Dictionary<string, byte[]> filesCachedFromValidation, BuildResult buildResult)
        {
            if (filesCachedFromValidation.Count != buildResult.Files.Count)
            {
                throw new Exception("The number of files that were generated during validation of this datasource differs from the number of files generated during the build process.  This build output no longer matches what the user expected, it cannot be built for GALVADOR submission.");
            }

            foreach (var dbbFile in buildResult.Files.Where(f => f.IsPrimary))
            {
                if (!filesCachedFromValidation.ContainsKey(dbbFile.FileName))
                {
                    throw new Exception("When we validated this datasource we generated a file named '" + dbbFile.FileName + "' but that file was not generated during the actual build.  This build output may no longer match what the user expected, it cannot be built for GALVADOR submission.");
                }
                else
                {
                    // The length check comes first so that a size change gets its own message
                    // before the byte comparison runs.
                    if (dbbFile.FileBytes.LongLength != filesCachedFromValidation[dbbFile.FileName].LongLength)
                    {
                        throw new Exception("When we validated this datasource we generated a file named '" + dbbFile.FileName + "', but that same file was generated with a different length during the build process vs. the length generated during validation.  This should never ever happen and indicates that either the spec or snapshot data has changed since validation.  Since the output of this submission has changed unexpectedly, we cannot continue buliding it for GALVADOR submission.");
                    }
                    // SequenceEqual compares byte by byte, so a single differing byte anywhere in
                    // a primary file throws.
                    if (dbbFile.FileBytes.LongLength != filesCachedFromValidation[dbbFile.FileName].LongLength ||
                        !dbbFile.FileBytes.SequenceEqual(filesCachedFromValidation[dbbFile.FileName]))
                    {
                        throw new Exception("When we validated this datasource we generated a file named '" + dbbFile.FileName + "', but that same file was generated differently during the build process than it was during validation.  This should never ever happen and indicates that either the spec or snapshot data has changed since validation.  Since the output of this submission has changed unexpectedly, we cannot continue buliding it for GALVADOR submission.");
                    }
                }
            }
        }

        public static void CompareBuildTotalsVsApprovedTotals(List<GALVADORTotal> totalsCachedFromValidation, List<GALVADORTotal> buildResultTotals, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionInfo submissionInfo)
        {
            // The counts must match exactly, including skipped payment totals. A null cached list,
            // which GetGALVADORCoreTotals returns for a null array, throws a NullReferenceException
            // here.
            if (totalsCachedFromValidation.Count != buildResultTotals.Count)
            {
                throw new Exception("The number of totals that were generated during validation of this datasource differs from the number of totals generated during the build process.  This file may no longer match what the user expected, it cannot be built for GALVADOR submission.");
            }

            foreach (var cachedTotal in totalsCachedFromValidation)
            {
                // Matched by the first total with the same name. Because BuildEFiles adds
                // "[company] " prefixes only when several companies appear, a change in the number
                // of companies changes every total name.
                var matchingBuildResultTotal = buildResultTotals.FirstOrDefault(t => t.TotalName == cachedTotal.TotalName);

                // Payment totals depend on the time the totals are generated, so they are not compared.
                if (cachedTotal.TotalName.Contains("Payments Made") || cachedTotal.TotalName == "Payment Amount")
                {
                }
                else if (submissionInfo.SubmissionType.Contains("Filing") && (submissionInfo.AtlasID == 598 || submissionInfo.AtlasID == 331)
                       && (cachedTotal.TotalName == "Balance Due" || cachedTotal.TotalName == "Previous Payments Made" || cachedTotal.TotalName == "Total Amount Due"))
                {

                }
                else
                {
                    if (matchingBuildResultTotal == null)
                    {
                        throw new Exception("The user signed off on a total named '" + cachedTotal.TotalName + "' but that total was not generated during the actual build.  This file may no longer match what the user expected, it cannot be built for GALVADOR submission.");
                    }

                    // Values are compared by FormattedString rather than by raw Value, so two
                    // values that format to the same text pass.
                    if (matchingBuildResultTotal.FormattedString != cachedTotal.FormattedString)
                    {
                        throw new Exception("The user signed off on a total called '" + cachedTotal.TotalName + "' with a value of [" + cachedTotal.FormattedString + "] but when we built the file we ended up with a value of [" + matchingBuildResultTotal.FormattedString + "] for that same total.  This file does not contain the same information that user signed-off on, it cannot be built for GALVADOR submission.");
                    }
                }
            }
        }

        /// <summary>
        /// Converts the core submission type, throwing on an unlisted value, and returns whatever
        /// atlas ID the service looks up for the jurisdiction, type and payment frequency.
        /// </summary>
        public static int GetAtlasID(SubmissionType submissionType, string jurisdiction, string type, string paymentFrequency)
        {
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionType galvaDorWebServiceSubmissionType = GetWebServiceSubmissionType(submissionType);
            var atlasID = GALVADORWebService.Client.GetAtlasID(galvaDorWebServiceSubmissionType, jurisdiction, type, paymentFrequency);
            return atlasID;
        }

        /// <summary>
        /// Returns a fixed table of field names for each data section and does not use either
        /// argument. A null array means the section has no fixed field list in this table.
        /// </summary>
        public static Dictionary<string, string[]> GetUtilizedFields(int atlasID, SubmissionType submissionType)
        {
            return new Dictionary<string, string[]>
            {
                { "Company"  ,  new string[] { "CompanyID","IsSubmitter","EIN","CompanyName","cAddress1","cAddress2","cCity","cState","cZip","ReportingDate","ContactName","ContactTitle","ContactPhone","ContactEmail","cPSDCode","Jurisdiction","Type" }                                                                         },
                { "Worksite" ,  new string[] { "WorksiteID","WorksiteName","wPSDCode","ReportingUnit","wAddress1","wAddress2","wCity","wState","wZip"}  },
                { "Employee" ,  new string[] { "EmployeeID","SSN","FirstName","LastName","eAddress1","eAddress2","eCity","eState","eZip","WorksiteID","ePSDCode","State","LocalCode","MunicipalityCode","PSDCode","QuarterlyWages","QuarterlyTaxWithheld" } },
                { "EParameter" ,  new string[] { "Name", "DataType", "Value" }},
                { "Liability" ,  null },
                { "Payment" ,  null },
                { "PaymentHistory" ,  null },
                { "Liabiltiy" , null } //Here to catch a later typo!
            };
        }

        #region Private Helper Methods
        /// <summary>
        /// Returns the CompanyName of the first Submitter row that has one, or an empty string when
        /// none does.
        /// </summary>
        private static string GetCompanyName(IDataProvider dataProvider)
        {
            foreach (Dictionary<string, object> company in dataProvider.Submitter)
            {
                if (company.ContainsKey("CompanyName"))
                {
                    return (string)company["CompanyName"];
                }
            }
            return "";
        }

        /// <summary>
        /// Picks a frequency from the period length. Worked examples: a span of 364 days is over
        /// 92, giving "Annual"; 89 days is over 31 but not over 92, giving "Quarterly"; 30 days
        /// gives "Monthly". Exactly 92 days still counts as "Quarterly".
        /// </summary>
        public static string GetFilingFrequencyFromReportingDates(DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate)
        {
            if ((reportingPeriodEndDate - reportingPeriodStartDate) > (new TimeSpan(90 + 2, 0, 0, 0)))
            {
                return "Annual";
            }

            if ((reportingPeriodEndDate - reportingPeriodStartDate) > (new TimeSpan(31, 0, 0, 0)))
            {
                return "Quarterly";
            }

            return "Monthly";
        }

        /// <summary>
        /// Linear search of the companies for one state, comparing CompanyID by exact,
        /// case-sensitive string equality. It returns null when no row matches, and a row without a
        /// CompanyID key throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, object> GetStateCompany(IDataProvider dataProvider, string companyID, string state)
        {
            foreach (Dictionary<string, object> company in dataProvider.CompaniesForState(state))
            {
                if (company["CompanyID"].ToString() == companyID)
                {
                    return company;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the contact ID the service resolves from the contact details and parent company
        /// ID.
        /// </summary>
        public static int GetContactID(string contactName, string contactEmail, string contactPhone, string contactPhoneExtension, int parentCompanyID)
        {
            return GALVADORWebService.Client.GetContactID(contactName, contactEmail, contactPhone, contactPhoneExtension, parentCompanyID);
        }

        /// <summary>
        /// Checks whether any listed payroll column has at least one employee for this company at
        /// the given jurisdiction level. Every column is counted even after a match is found. An
        /// unknown jurisdictionType counts nothing, so it always ends in the no-payroll branch.
        /// </summary>
        public static List<GALVADORError> CheckPayrollColumns(string companyID, string companyName, string state, string jurisdictionType, string localCode, IDataProvider dataProvider, List<string> payrollColumnsToCheck, bool zeroWageFilingRequired)
        {
            var errors = new List<GALVADORError>();
            var foundPayrollColumn = false;

            foreach (var payrollColumn in payrollColumnsToCheck)
            {
                var foundInThisColumn = false;
                switch (jurisdictionType)
                {
                    case "Federal":
                        foundInThisColumn = dataProvider.CountFederalEmployeeColumn(companyID, payrollColumn) > 0;
                        break;
                    case "State":
                        foundInThisColumn = dataProvider.CountEmployeesForStateColumn(companyID, state, payrollColumn, null) > 0;
                        break;
                    case "Local":
                        foundInThisColumn = dataProvider.CountEmployeesForLocalColumn(companyID, state, localCode, null, payrollColumn) > 0;
                        break;
                }
                foundPayrollColumn = foundPayrollColumn || foundInThisColumn;
            }

            // With no payroll found, a state that requires zero-wage reports gets a Warning, so
            // validation can continue; otherwise an Error with code 3004 is added, which callers
            // treat as blocking. An empty column list also reaches this branch.
            if (!foundPayrollColumn)
            {
                if (zeroWageFilingRequired)
                {
                    errors.Add(new GALVADORError("Unable to find any payroll information that would apply to this filing, however this state (" + state + ") requires the submission of a zero wage report.", GALVADORErrorType.Validation, GALVADORErrorSeverity.Warning, companyID, null, companyName));
                }
                else
                {
                    errors.Add(new GALVADORError("Because the total wages equal zero, the jurisdiction does not require that you file the form at this time.", GALVADORErrorType.Validation, GALVADORErrorSeverity.Error, companyID, null, companyName, null, null, 3004));
                }
            }

            return errors;
        }

        #endregion

        #region Validate Methods

        /// <summary>
        /// Both lists start empty, never null, so callers can AddRange and Any at once; the public
        /// setters still allow either list to be replaced.
        /// </summary>
        [Serializable]
        public class ValidationResult
        {
            public ValidationResult()
            {
                Errors = new List<GALVADORError>();
                Totals = new List<GALVADORTotal>();
            }

            public List<GALVADORError> Errors { get; set; }
            public List<GALVADORTotal> Totals { get; set; }
        }

        /// <summary>
        /// Adds the generated files and collected submission parameters, both starting empty, to
        /// the inherited errors and totals.
        /// </summary>
        [Serializable]
        public class BuildResult : ValidationResult
        {
            public BuildResult()
            {
                Files = new List<EFile>();
                SubmissionParameters = new List<SubmissionParameter>();
            }

            public List<EFile> Files { get; set; }
            public List<SubmissionParameter> SubmissionParameters { get; set; }
        }

        /// <summary>
        /// Runs PreValidate, and only if it found no Error-severity issue, a validate-only build
        /// followed by PostValidate. The object returned on the full path is a BuildResult typed as
        /// ValidationResult, so its files and totals are there at run time.
        /// </summary>
        public static ValidationResult ValidateForSelfSubmit(IDataProvider dataProvider, SubmissionType submissionType, int atlasID, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID = -1)
        {
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo FileInfo = null;
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo PayInfo = null;
            var type = "";
            var jurisdiction = "";

            //Fill the FileInfo and PayInfo needed for the Validators
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
            {
                FileInfo = GALVADORWebService.Client.GetFilingInfo(atlasID);
                // Unlike BuildEFiles, a missing filing or payment record is reported here with a
                // message naming the atlas ID.
                if (FileInfo == null)
                {
                    throw new Exception("Unable to process this filing. Cannot find EFiling with Atlas ID: " + atlasID);
                }

                type = FileInfo.Type;
                jurisdiction = FileInfo.Jurisdiction;
            }
            else
            {
                PayInfo = GALVADORWebService.Client.GetPaymentInfo(atlasID);
                if (PayInfo == null)
                {
                    throw new Exception("Unable to process this payment. Cannot find EPayment with Atlas ID: " + atlasID);
                }
                type = PayInfo.Type;
                jurisdiction = PayInfo.Jurisdiction;

            }

            var result = PreValidate(dataProvider, submissionType, sourceWorkspaceType, sourceWorkspaceID, atlasID, reportingPeriodStartDate, reportingPeriodEndDate, type, jurisdiction, FileInfo, PayInfo);

            // If we find errors at this stage, we are not going to Build or PostValidate.
            if (result.Errors.Where(e => e.Severity == GALVADORErrorSeverity.Error).Any())
            {
                return result;
            }

            // validateOnly true reaches the text and Excel creators, but writer and XSD-type
            // errors still throw from BuildEFiles, so callers can receive an exception here.
            var buildResult = BuildEFiles(dataProvider, submissionType, sourceWorkspaceType, atlasID, reportingPeriodStartDate, reportingPeriodEndDate, validateOnly: true);
            // Pre-validation issues, which by this point contain no Error severity, are appended
            // after the build's own errors.
            buildResult.Errors.AddRange(result.Errors);

            // PostValidate passes true as the validators' last argument, the only difference from
            // PreValidate's false.
            var PostValidateResult = PostValidate(dataProvider, submissionType, sourceWorkspaceType, sourceWorkspaceID, atlasID, reportingPeriodStartDate, reportingPeriodEndDate, type, jurisdiction, FileInfo, PayInfo);
            // Validators that check the same before and after the build report it once.
            buildResult.Errors.AddRange(PostValidateResult.Errors.Where(p => !result.Errors.Any(e => e.ErrorID == p.ErrorID && e.Message == p.Message && e.CompanyID == p.CompanyID)));
            
            return buildResult;
        }

        public static ValidationResult ValidateForGALVADORSubmit(IDataProvider dataProvider, SubmissionType submissionType, int atlasID, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, DateTime reportingDate, int parentCompanyID, string theirCompanyID, SourceWorkspaceType sourceWorkspaceType)
        {
            // SECOND, validate the SELF-submit build (this step is the same for self and galvador submit)
            var validationResult = ValidateForSelfSubmit(dataProvider, submissionType, atlasID, reportingPeriodStartDate, reportingPeriodEndDate, sourceWorkspaceType, sourceWorkspaceID: -1);
            // Only a build with no Error-severity issue reaches parameter checking. The parameter
            // list itself is discarded; a missing required field comes back as an
            // ArgumentNullException, not as an entry in Errors.
            if (validationResult.Errors.Any(e => e.Severity == GALVADORErrorSeverity.Error))
            {
                return validationResult;
            }

            //THIRD, we build the submission parameters list but do not store them in the database
            ValidateSubmissionParameters(dataProvider, validationResult, submissionType, atlasID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, parentCompanyID, theirCompanyID, sourceWorkspaceType, isForValidate: true);
            return validationResult;
        }

        /// <summary>
        /// Runs the same validation chain as service submit, then caches the validated totals on
        /// the service so a later build can be compared against them. Caching happens only when no
        /// Error-severity issue is present.
        /// </summary>
        public static ValidationResult ValidateForGALVADORBuildAndSubmit(IDataProvider dataProvider, SubmissionType submissionType, int atlasID, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, DateTime reportingDate, int parentCompanyID, int CRMContactID, string theirCompanyID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, DateTime syvetixDueDateUTC)
        {
            // SECOND, validate the SELF-submit build (this step is the same for self and galvador submit)
            var validationResult = ValidateForSelfSubmit(dataProvider, submissionType, atlasID, reportingPeriodStartDate, reportingPeriodEndDate, sourceWorkspaceType, sourceWorkspaceID);
            if (validationResult.Errors.Any(e => e.Severity == GALVADORErrorSeverity.Error))
            {
                return validationResult;
            }

            //THIRD, we build the submission parameters list but do not store them in the database
            ValidateSubmissionParameters(dataProvider, validationResult, submissionType, atlasID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, parentCompanyID, theirCompanyID, sourceWorkspaceType, isForValidate: true);

            // FOURTH inserts the row in galvadorWebService submissions table when the EFPs build and the submission parameters pass validation
            InsertRowInSubmissionsTableIfValid(validationResult, submissionType, atlasID, parentCompanyID, CRMContactID, theirCompanyID, dataProvider, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate,  syvetixDueDateUTC );

            return validationResult;
        }
        /// <summary>
        /// Builds the parameters and throws on the first reported error. The required-field wording
        /// is stripped so the exception message is the field name alone; other messages pass
        /// through unchanged.
        /// </summary>
        private static List<SubmissionParameterCollector.SubmissionParameterResult> ValidateSubmissionParameters(IDataProvider dataProvider, ValidationResult validationResult, SubmissionType submissionType, int atlasID, DateTime reportingDate, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, int parentCompanyID, string theirCompanyID, SourceWorkspaceType sourceWorkspaceType, bool isForValidate)
        {
            List<GALVADORError> errors = null;
            var buildSubmissionParameterList = BuildSubmissionParameters(dataProvider, submissionType, atlasID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, parentCompanyID, theirCompanyID, sourceWorkspaceType, out errors, isForValidate);
            if (errors != null && errors.Any())
            {
                // Worked example: "The required field 'EIN' is missing." becomes "EIN" after both
                // Replace calls.
                throw new ArgumentNullException(errors[0].Message.Replace("The required field '", "").Replace("' is missing.", ""));
            }
            return buildSubmissionParameterList;
        }

        /// <summary>
        /// Caches the validated totals on the service, only when no Error-severity issue is
        /// present. The company name comes from the last Submitter row: its CompanyName if present,
        /// otherwise its CompanyID; a row lacking CompanyID throws KeyNotFoundException.
        /// </summary>
        private static void InsertRowInSubmissionsTableIfValid(ValidationResult validationResult, SubmissionType submissionType, int atlasID, int parentCompanyID, int CRMContactID , string theirCompanyID, IDataProvider dataProvider, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, DateTime reportingDate, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, DateTime syvetixDueDateUTC)
        {
            if (!validationResult.Errors.Any(e => e.Severity == GALVADORErrorSeverity.Error))
            {
                var totals = GetWebServiceSubmissionTotals(validationResult.Totals);

                var companyName = "";
                foreach (Dictionary<string, object> company in dataProvider.Submitter)
                {
                    companyName = (string)company["CompanyID"];
                    if (company.ContainsKey("CompanyName"))
                    {
                        companyName = (string)company["CompanyName"];
                    }

                }

                var submissionEFPID = GALVADORWebService.Client.CacheBuildResultsFromValidation(totals, submissionType.ToString(), atlasID, parentCompanyID, CRMContactID, theirCompanyID, companyName, sourceWorkspaceType.ToString(), sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate, syvetixDueDateUTC);
            }
        }

        /// <summary>
        /// Returns one Error without running any validator when the provider reports no companies.
        /// Otherwise it runs every applicable validator against every company, so errors gather
        /// company by company in validator order.
        /// </summary>
        private static ValidationResult PreValidate(IDataProvider dataProvider, SubmissionType submissionType, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string atlasType, string jurisdiction, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo fileInfo, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo payInfo)
        {
            DateTime before;
            var result = new ValidationResult();
            result.Errors = new List<GALVADORError>();

            if (dataProvider.TotalCompanies() < 1)
            {
                result.Errors.Add(new GALVADORError("There was no submitter company found for this " + (submissionType == SubmissionType.Payment ? "payment" : "filing") + ".", GALVADORErrorType.Validation, GALVADORErrorSeverity.Error, null, null, null, "IsSubmitter"));
                return result;
            }

            before = DateTime.Now;
            var Validators = GetValidators(submissionType, atlasType, jurisdiction);

            before = DateTime.Now;
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                // Missing ID or name keys become empty strings instead of throwing, so validators
                // always receive non-null strings.
                string companyID = company.ContainsKey("CompanyID") ? (string)company["CompanyID"] : string.Empty;
                string companyName = company.ContainsKey("CompanyName") ? (string)company["CompanyName"] : string.Empty;

                foreach (var validator in Validators)
                {
                    var validatorResult = validator.Validate(dataProvider, submissionType, sourceWorkspaceType, sourceWorkspaceID, atlasType, jurisdiction, atlasID, reportingPeriodStart, reportingPeriodEnd, companyID, companyName, company, fileInfo, payInfo, false);
                    result.Errors.AddRange(validatorResult);
                }
            }
            var ts9 = DateTime.Now - before;
            ts9.ToString();

            return result;
        }

        /// <summary>
        /// Runs the same validators as PreValidate with the final flag set true, without the
        /// no-company check, so a provider with no companies simply yields no errors.
        /// </summary>
        private static ValidationResult PostValidate(IDataProvider dataProvider, SubmissionType submissionType, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int atlasID, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, string atlasType, string jurisdiction, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo fileInfo, Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.PaymentInfo payInfo)
        {
            DateTime before;
            var result = new ValidationResult();
            result.Errors = new List<GALVADORError>();

            before = DateTime.Now;
            var Validators = GetValidators(submissionType, atlasType, jurisdiction);

            before = DateTime.Now;
            foreach (Dictionary<string, object> company in dataProvider.Companies)
            {
                string companyID = company.ContainsKey("CompanyID") ? (string)company["CompanyID"] : string.Empty;
                string companyName = company.ContainsKey("CompanyName") ? (string)company["CompanyName"] : string.Empty;
                
                foreach (var validator in Validators)
                {
                    var validatorResult = validator.Validate(dataProvider, submissionType, sourceWorkspaceType, sourceWorkspaceID, atlasType, jurisdiction, atlasID, reportingPeriodStart, reportingPeriodEnd, companyID, companyName, company, fileInfo, payInfo, true);
                    result.Errors.AddRange(validatorResult);
                }
            }

            var ts9 = DateTime.Now - before;
            ts9.ToString();

            return result;
        }

        /// <summary>
        /// Filled once on first use and never refilled afterwards, unlike _totalers, which is also
        /// refilled when empty.
        /// </summary>
        private static List<IEFPValidator> _validators = null;
        /// <summary>
        /// Returns every cached validator that supports all three criteria, in cache order. An
        /// empty list is possible and means no checks run for that combination.
        /// </summary>
        private static List<IEFPValidator> GetValidators(SubmissionType submissionType, string atlasType, string jurisdiction)
        {
            if (_validators == null)
            {
                _validators = new List<IEFPValidator>();

                // Cache these for speed
                var iValidatorType = typeof(IEFPValidator);
                // Every class implementing IEFPValidator needs a public parameterless constructor
                // for Activator.CreateInstance; one failing constructor aborts the fill.
                var validatorTypes = Assembly.GetExecutingAssembly().GetTypes().Where(t => iValidatorType.IsAssignableFrom(t) && t.IsClass);
                foreach (var type in validatorTypes)
                {
                    _validators.Add((IEFPValidator)Activator.CreateInstance(type));
                }
            }

            List<IEFPValidator> applicableValidators = new List<IEFPValidator>();
            foreach (IEFPValidator validator in _validators)
            {
                if (validator.SupportsSubmissionType(submissionType) && validator.SupportsAtlasType(atlasType) && validator.SupportsJurisdiction(jurisdiction))
                {
                    applicableValidators.Add(validator);
                }
            }

            return applicableValidators;
        }

        #endregion


        #region Web service helpers

        /// <summary>
        /// Exact, case-sensitive match on the service's status string. Any unknown string, or null,
        /// returns Other.
        /// </summary>
        private static SubmissionStatus GetGALVADORCoreSubmissionStatus(string submissionStatus)
        {
            switch (submissionStatus)
            {
                case "Approving": return SubmissionStatus.Approving;
                case "Approved": return SubmissionStatus.Approved;
                case "Building": return SubmissionStatus.Building;
                case "Built": return SubmissionStatus.Built;
                case "Submitting": return SubmissionStatus.Submitting;
                case "Submitted": return SubmissionStatus.Submitted;
                case "Acknowledging": return SubmissionStatus.Acknowledging;
                case "Acknowledged": return SubmissionStatus.Acknowledged;
                case "Cancelled": return SubmissionStatus.Cancelled;
                case "Errored": return SubmissionStatus.Errored;
                case "Rejected": return SubmissionStatus.Rejected;
                case "ProcessingAcknowledgement": return SubmissionStatus.ProcessingAcknowledgement;
                case "ProcessingSubmission": return SubmissionStatus.ProcessingSubmission;
                case "WaitingManualSubmission": return SubmissionStatus.WaitingManualSubmission;
                case "WaitingSnailMailSubmission": return SubmissionStatus.WaitingSnailMailSubmission;
            }

            return SubmissionStatus.Other;
        }



        /// <summary>
        /// Matches case-insensitively through ToUpper, so "gscupload" maps to GSCUpload. A null
        /// string throws NullReferenceException and any other unlisted value throws.
        /// </summary>
        private static SourceWorkspaceType GetGALVADORCoreWorkspaceType(String workspaceType)
        {

            if (workspaceType.ToUpper() == "GO")
                return SourceWorkspaceType.GO;
            if (workspaceType.ToUpper() == "GSC")
                return SourceWorkspaceType.GSC;
            if (workspaceType.ToUpper() == "GSCUPLOAD")
                return SourceWorkspaceType.GSCUpload;
            if (workspaceType.ToUpper() == "DMF")
                return SourceWorkspaceType.DMF;

            throw new Exception("GALVADOR core did not convert the string workspace type of " + workspaceType + " to an galvadorCore workspaceType");
        }


        /// <summary>
        /// Maps each core submission type to the service enum member of the same name; any unlisted
        /// value throws.
        /// </summary>
        private static Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionType GetWebServiceSubmissionType(SubmissionType coreSubmissionType)
        {
            switch (coreSubmissionType)
            {
                case SubmissionType.Filing: return Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionType.Filing;
                case SubmissionType.Payment: return Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionType.Payment;
                case SubmissionType.FilingAndPayment: return Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionType.FilingAndPayment;
            }

            throw new Exception("GALVADOR core did not convert the core submission type of " + coreSubmissionType.ToString() + " to an galvadorWebService submissionType");
        }

        /// <summary>
        /// Copies the error field by field, sending ErrorType and Severity as their enum names.
        /// </summary>
        private static Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORError GetWebServiceGALVADORError(Syvetix.GALVADOR.GALVADORError coreGALVADORError)
        {
            return new Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORError()
            {
                AgencyErrorID = coreGALVADORError.AgencyErrorID,
                CompanyID = coreGALVADORError.CompanyID,
                DataColumn = coreGALVADORError.DataColumn,
                EmployeeID = coreGALVADORError.EmployeeID,
                ErrorCode = coreGALVADORError.ErrorCode,
                ErrorID = coreGALVADORError.ErrorID,
                ErrorType = coreGALVADORError.ErrorType.ToString(),
                FriendlyWho = coreGALVADORError.FriendlyWho,
                Message = coreGALVADORError.Message,
                Severity = coreGALVADORError.Severity.ToString()
            };
        }

        /// <summary>
        /// Matches case-insensitively through ToUpper, so "filingandpayment" maps to
        /// FilingAndPayment; anything else throws.
        /// </summary>
        private static SubmissionType GetGALVADORCoreSubmissionType(string submissionType)
        {
            switch (submissionType.ToUpper())
            {
                case "FILING": return SubmissionType.Filing;
                case "PAYMENT": return SubmissionType.Payment;
                case "FILINGANDPAYMENT": return SubmissionType.FilingAndPayment;
            }

            throw new Exception("GALVADOR core did not convert the string submission type of " + submissionType + " to an galvadorCore submissionType");
        }

        /// <summary>
        /// Maps each core workspace type to the service enum member of the same name; any unlisted
        /// value throws.
        /// </summary>
        private static Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SourceWorkspaceType GetWebServiceWorkspaceType(SourceWorkspaceType coreWorkspaceType)
        {
            switch (coreWorkspaceType)
            {
                case SourceWorkspaceType.GO: return Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SourceWorkspaceType.GO;
                case SourceWorkspaceType.GSC: return Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SourceWorkspaceType.GSC;
                case SourceWorkspaceType.GSCUpload: return Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SourceWorkspaceType.GSCUpload;
                case SourceWorkspaceType.DMF: return Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SourceWorkspaceType.DMF;
            }

            throw new Exception("GALVADOR core did not convert the core workspace type of " + coreWorkspaceType.ToString() + " to an galvadorWebService workspaceType");
        }

        /// <summary>
        /// A null list gives a null array. Elements are converted by index, and a null element
        /// stays null in the array.
        /// </summary>
        private static Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[] GetWebServiceSubmissionTotals(List<GALVADORTotal> coreTotals)
        {
            if (coreTotals == null)
            {
                return null;
            }

            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[] webServiceTotals = new Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[coreTotals.Count];
            for (int i = 0; i < coreTotals.Count; i++)
            {
                webServiceTotals[i] = GetWebServiceSubmissionTotal(coreTotals[i]);
            }

            return webServiceTotals;

        }

        /// <summary>
        /// A null list gives a null array; each error is converted by index through
        /// GetWebServiceGALVADORError.
        /// </summary>
        private static Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORError[] GetWebServiceGALVADORErrors(List<GALVADORError> coreGALVADORErrors)
        {
            if (coreGALVADORErrors == null)
            {
                return null;
            }

            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORError[] webServiceGALVADORErrors = new Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.GALVADORError[coreGALVADORErrors.Count];
            for (int i = 0; i < coreGALVADORErrors.Count; i++)
            {
                webServiceGALVADORErrors[i] = GetWebServiceGALVADORError(coreGALVADORErrors[i]);
            }

            return webServiceGALVADORErrors;

        }

        /// <summary>
        /// Sends only the name and value; company ID and total type are not part of the service
        /// total.
        /// </summary>
        private static Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal GetWebServiceSubmissionTotal(Syvetix.GALVADOR.GALVADORTotal coreTotal)
        {
            if (coreTotal == null)
            {
                return null;
            }
            return new Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal()
            {
                TotalName = coreTotal.TotalName,
                TotalValue = coreTotal.Value
            };

        }

        /// <summary>
        /// A null array gives a null list, and each service total is converted in order.
        /// </summary>
        private static List<GALVADORTotal> GetGALVADORCoreTotals(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal[] webServiceTotals)
        {
            if (webServiceTotals == null)
            {
                return null;
            }

            List<GALVADORTotal> coreTotals = new List<GALVADORTotal>();
            foreach (var webTotal in webServiceTotals)
            {
                coreTotals.Add(GetGALVADORCoreTotal(webTotal));
            }

            return coreTotals;

        }

        /// <summary>
        /// The rebuilt total carries only TotalName and Value; every other property is left at its
        /// default.
        /// </summary>
        private static GALVADORTotal GetGALVADORCoreTotal(Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionTotal webServiceTotal)
        {
            if (webServiceTotal == null)
            {
                return null;
            }
            return new GALVADORTotal()
            {
                TotalName = webServiceTotal.TotalName,
                Value = webServiceTotal.TotalValue
            };

        }

        /// <summary>
        /// A null list gives a null array; each parameter is converted by index.
        /// </summary>
        private static Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionParameter[] GetWebServiceSubmissionParameters(List<SubmissionParameter> coreSubmissionParameters)
        {
            if (coreSubmissionParameters == null)
            {
                return null;
            }

            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionParameter[] webServiceSubmissionParameters = new Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionParameter[coreSubmissionParameters.Count];
            for (int i = 0; i < coreSubmissionParameters.Count; i++)
            {
                webServiceSubmissionParameters[i] = GetWebServiceSubmissionParameter(coreSubmissionParameters[i]);
            }

            return webServiceSubmissionParameters;

        }

        /// <summary>
        /// The value is sent as its ToString text along with the runtime type's full name. For
        /// example, 0m becomes "0" with "System.Decimal"; a null value sends null for both.
        /// </summary>
        private static Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionParameter GetWebServiceSubmissionParameter(SubmissionParameter coreSubmissionParameter)
        {
            if (coreSubmissionParameter == null)
            {
                return null;
            }
            return new Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionParameter()
            {
                Name = coreSubmissionParameter.Name,
                Value = coreSubmissionParameter.Value == null ? null : coreSubmissionParameter.Value.ToString(),
                Type = coreSubmissionParameter.Value == null ? null : coreSubmissionParameter.Value.GetType().FullName,
                EncryptionKeyType = coreSubmissionParameter.EncryptionKeyType
            };

        }

        /// <summary>
        /// A null list gives a null array; each file is converted by index.
        /// </summary>
        private static Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionFile[] GetWebServiceEFiles(List<EFile> coreFiles)
        {
            if (coreFiles == null)
            {
                return null;
            }

            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionFile[] webServiceFiles = new Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionFile[coreFiles.Count];
            for (int i = 0; i < coreFiles.Count; i++)
            {
                webServiceFiles[i] = GetWebServiceEFile(coreFiles[i]);
            }

            return webServiceFiles;

        }

        /// <summary>
        /// Copies the byte array reference and the file metadata. IsPrimary is not carried over to
        /// the service file.
        /// </summary>
        private static Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionFile GetWebServiceEFile(EFile coreFile)
        {
            if (coreFile == null)
            {
                return null;
            }
            return new Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.SubmissionFile()
            {
                FileBytes = coreFile.FileBytes,
                FileName = coreFile.FileName,
                FileType = coreFile.FileType,
                SpecID = coreFile.SpecID,
                SubType = coreFile.SubType
            };

        }

        #endregion

    }

}
