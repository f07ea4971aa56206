// Part of the web-service stand-in: the GALVADOR operations of the e-file engine (specs, filing and
// payment info, XSD schemas, parameter scripts, e-file parameters, wage bases, tax rates, account-number
// patterns, Kenton County and OH local tables) answered from the tables under data/efile/, and the filing team's submission operations
// (validate-cache, approve, store, insert, status, cancel) kept in memory while the stand-in runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.Stubs.WebServices
{
    public partial interface IGALVADORService
    {
        [OperationContract] FilingInfo[] GetAllEFilings();
        [OperationContract] FilingInfo GetFilingInfo(int efilingID);
        [OperationContract] PaymentInfo GetPaymentInfo(int ePaymentID);
        [OperationContract] int GetAtlasID(SubmissionType submissionType, string jurisdiction, string type, string paymentFrequency);
        [OperationContract] Spec[] GetSpecsBySourceWorkspaceType(int atlasID, string filingPaymentType, string sourceWorkspaceType);
        [OperationContract] Spec[] GetSpecs(int atlasID, string filingPaymentType);
        [OperationContract] byte[] GetXSDSchemaForSpec(int specID);
        [OperationContract] void SendXMLValidationErrorEmail(GALVADORError[] errors, int specID);
        [OperationContract] Script[] GetScripts(int atlasID, string filingPaymentType, bool isMarried);
        [OperationContract] EParameter[] GetAllEParameters(string type, string jurisdiction);
        [OperationContract] EParameter GetEParameter(string type, string jurisdiction, string parameterName);
        [OperationContract] decimal?[] GetWageBasesForJurisdictionAndStartDate(string jurisidcation, DateTime reportingPeriodStart);
        [OperationContract] string GetLocalJurisdictionNameFromLocalJurisdiction(string jurisdiction);
        [OperationContract] string GetRegExForEIN(string jurisdiction, string type);
        [OperationContract] Form940StateReductionRate[] Get940StateCreditReductionRates(int year);
        [OperationContract] bool DoesAZPasswordNeedToBeChanged(string sourceWorkspaceType, int sourceWorkspaceID, string newPassword);
        [OperationContract] TaxRate[] GetTaxRates(string jurisdiction, string type, string subType, DateTime? effectiveDate);
        [OperationContract] LocalCodeDetails[] GetKentonLocalTaxDetails();
        [OperationContract] ReportingJurisdictionMapping[] GetOHEntityAlphaCodeMappings();

        [OperationContract]
        [return: MessageParameter(Name = "currentSpouseSubmissionRow")]
        SubmissionInfo GetMarriageInformation(out bool isMarried, out int marriedAtlasID, string submissionType, int atlasID, DateTime? reportingDate, DateTime? reportingPeriodStartDate, DateTime? reportingPeriodEndDate, int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, DateTime? submissionScheduledDate, string paymentFrequency);
        [OperationContract] string CacheBuildResultsFromValidation(SubmissionTotal[] totals, string submissionType, int atlasID, int parentCompanyID, int contactID, string theirCompanyID, string companyName, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, DateTime reportingDate, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, DateTime syvetixDueDateUTC);
        [OperationContract] string ApproveForGALVADORBuildAndSubmission(out bool waitingForUserToApproveSpouse, out int spouseAtlasID, SubmissionType submissionType, int atlasID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, DateTime reportingDate, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, DateTime? scheduledSubmissionDate, string approvedProcess, string approvedHost, string paymentFrequency);
        [OperationContract] SubmissionInfo GetSubmissionInfoFromFriendlySubmissionID(string friendlySubmissionID);
        [OperationContract] SubmissionInfo GetSubmissionInfoFromOtherInfo(int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, string submissionType, int atlasID, DateTime reportingDate);
        [OperationContract] SubmissionTotal[] GetSubmissionTotalsBySubmissionID(int submissionID);
        [OperationContract] void StoreEFilesForGALVADORSubmission(int submissionID, SubmissionFile[] files);
        [OperationContract] void StoreSubmissionParametersForGALVADORSubmission(int submissionID, SubmissionParameter[] submissionParameters);
        [OperationContract] string InsertSubmissionRowAsBuilt(SubmissionTotal[] totals, SubmissionParameter[] submissionParameters, SubmissionFile[] files, string submissionType, int parentCompanyID, string theirCompanyID, string companyName, int contactID, int atlasID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, DateTime reportingDate, DateTime dueDate, bool isTest);
        [OperationContract] bool CancelSubmission(string friendlySubmissionID, string description);
        [OperationContract] int GetContactID(string contactName, string contactEmail, string contactPhone, string contactPhoneExtension, int parentCompanyID);
    }

    public class SpecRow { public int SpecID { get; set; } public int AtlasID { get; set; } public string Name { get; set; } public bool IsPrimary { get; set; } public string CreatorType { get; set; } public string File { get; set; } public string PdfTemplate { get; set; } }
    public class ScriptRow { public int AtlasID { get; set; } public string FilingPaymentType { get; set; } public string Jurisdiction { get; set; } public string AtlasType { get; set; } public string File { get; set; } }
    public class SchemaRow { public int SpecID { get; set; } public string File { get; set; } }
    public class EParameterRow : EParameter { public string AtlasType { get; set; } public string Jurisdiction { get; set; } }
    public class WageBaseRow { public string Jurisdiction { get; set; } public DateTime StartDate { get; set; } public decimal WageBase { get; set; } public decimal? SecondWageBase { get; set; } }
    public class TaxRateRow : TaxRate { public string Jurisdiction { get; set; } public string Type { get; set; } public string SubType { get; set; } public DateTime EffectiveDate { get; set; } }
    public class PatternRow { public string Jurisdiction { get; set; } public string Type { get; set; } public string RegEx { get; set; } }
    public class JurisdictionRow { public string Jurisdiction { get; set; } public string Name { get; set; } }
    public class ReductionRateRow { public int Year { get; set; } public string State { get; set; } public decimal ReductionRate { get; set; } }

    /// <summary>
    /// A submission of the filing team, with what was stored for it.
    /// </summary>
    public class SubmissionRow
    {
        public SubmissionInfo Info;
        public string FriendlyID;
        public int SourceWorkspaceID, SourceWorkspaceHistoryID;
        public SubmissionTotal[] Totals = new SubmissionTotal[0];
        public SubmissionFile[] Files = new SubmissionFile[0];
        public SubmissionParameter[] Parameters = new SubmissionParameter[0];
    }

    public partial class GALVADORService
    {
        static readonly List<SubmissionRow> submissions = new List<SubmissionRow>();

        static string Data(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "efile", file);
        }

        public FilingInfo[] GetAllEFilings()
        {
            return Table.Load<FilingInfo>("efile/EFilings.tsv");
        }

        public FilingInfo GetFilingInfo(int efilingID)
        {
            return GetAllEFilings().FirstOrDefault(f => f.EFilingID == efilingID);
        }

        /// <summary>
        /// No e-payments are served: an e-payment's ID finds nothing.
        /// </summary>
        public PaymentInfo GetPaymentInfo(int ePaymentID)
        {
            return null;
        }

        public int GetAtlasID(SubmissionType submissionType, string jurisdiction, string type, string paymentFrequency)
        {
            var filing = GetAllEFilings().FirstOrDefault(f => f.Jurisdiction == jurisdiction && f.Type == type
                && (string.IsNullOrEmpty(f.OnlyNeededIfPaymentFrequencyIs) || f.OnlyNeededIfPaymentFrequencyIs == paymentFrequency));
            return submissionType == SubmissionType.Payment || filing == null ? -2 : filing.EFilingID;
        }

        public Spec[] GetSpecsBySourceWorkspaceType(int atlasID, string filingPaymentType, string sourceWorkspaceType)
        {
            return GetSpecs(atlasID, filingPaymentType);
        }

        public Spec[] GetSpecs(int atlasID, string filingPaymentType)
        {
            if (filingPaymentType == "Payment")
                return new Spec[0];
            return Table.Load<SpecRow>("efile/Specs.tsv").Where(s => s.AtlasID == atlasID).Select(s => new Spec
            {
                SpecID = s.SpecID,
                Name = s.Name,
                IsPrimary = s.IsPrimary,
                CreatorType = s.CreatorType,
                File = File.ReadAllBytes(Data(s.File)),
                PdfTemplate = string.IsNullOrEmpty(s.PdfTemplate) ? null : File.ReadAllBytes(Data(s.PdfTemplate))
            }).ToArray();
        }

        /// <summary>
        /// The schemas of the spec in a zip; an empty zip when the spec has none.
        /// </summary>
        public byte[] GetXSDSchemaForSpec(int specID)
        {
            using (var ms = new MemoryStream())
            {
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    foreach (var row in Table.Load<SchemaRow>("efile/XsdSchemas.tsv").Where(r => r.SpecID == specID))
                    {
                        using (var entry = zip.CreateEntry(Path.GetFileName(row.File)).Open())
                        {
                            var bytes = File.ReadAllBytes(Data(row.File));
                            entry.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// No mail is sent: the errors go to the stand-in's output.
        /// </summary>
        public void SendXMLValidationErrorEmail(GALVADORError[] errors, int specID)
        {
            foreach (var error in errors ?? new GALVADORError[0])
                Console.WriteLine("XSD error, spec {0}: {1}", specID, error.Message);
        }

        public Script[] GetScripts(int atlasID, string filingPaymentType, bool isMarried)
        {
            return Table.Load<ScriptRow>("efile/Scripts.tsv").Where(s => s.AtlasID == atlasID && s.FilingPaymentType == filingPaymentType)
                .Select(s => new Script { File = File.ReadAllBytes(Data(s.File)), Jurisdiction = s.Jurisdiction, AtlasType = s.AtlasType }).ToArray();
        }

        public EParameter[] GetAllEParameters(string type, string jurisdiction)
        {
            return Table.Load<EParameterRow>("efile/EParameters.tsv").Where(p => p.AtlasType == type && p.Jurisdiction == jurisdiction)
                .Select(p => new EParameter { Name = p.Name, DataType = p.DataType, IsOptional = p.IsOptional, IsGlobal = p.IsGlobal }).ToArray();
        }

        public EParameter GetEParameter(string type, string jurisdiction, string parameterName)
        {
            return GetAllEParameters(type, jurisdiction).FirstOrDefault(p => p.Name == parameterName);
        }

        /// <summary>
        /// The wage base in force at the start of the period, and the second base when there is one.
        /// </summary>
        public decimal?[] GetWageBasesForJurisdictionAndStartDate(string jurisidcation, DateTime reportingPeriodStart)
        {
            var row = Table.Load<WageBaseRow>("efile/WageBases.tsv").Where(w => w.Jurisdiction == jurisidcation && w.StartDate <= reportingPeriodStart)
                .OrderByDescending(w => w.StartDate).FirstOrDefault();
            return row == null ? new decimal?[] { null, null } : new decimal?[] { row.WageBase, row.SecondWageBase };
        }

        public string GetLocalJurisdictionNameFromLocalJurisdiction(string jurisdiction)
        {
            var row = Table.Load<JurisdictionRow>("efile/Jurisdictions.tsv").FirstOrDefault(j => j.Jurisdiction == jurisdiction);
            return row == null ? jurisdiction : row.Name;
        }

        public string GetRegExForEIN(string jurisdiction, string type)
        {
            var row = Table.Load<PatternRow>("efile/EINPatterns.tsv").FirstOrDefault(p => p.Jurisdiction == jurisdiction && p.Type == type);
            return row == null ? null : row.RegEx;
        }

        public Form940StateReductionRate[] Get940StateCreditReductionRates(int year)
        {
            return Table.Load<ReductionRateRow>("efile/CreditReductionRates.tsv").Where(r => r.Year == year)
                .Select(r => new Form940StateReductionRate { State = r.State, ReductionRate = r.ReductionRate }).ToArray();
        }

        /// <summary>
        /// A permission-type check: the stand-in always asks for a new password.
        /// </summary>
        public bool DoesAZPasswordNeedToBeChanged(string sourceWorkspaceType, int sourceWorkspaceID, string newPassword)
        {
            return true;
        }

        public TaxRate[] GetTaxRates(string jurisdiction, string type, string subType, DateTime? effectiveDate)
        {
            var rows = Table.Load<TaxRateRow>("efile/TaxRates.tsv").Where(t => t.Jurisdiction == jurisdiction && t.Type == type && t.SubType == subType
                && (!effectiveDate.HasValue || t.EffectiveDate <= effectiveDate.Value)).OrderByDescending(t => t.EffectiveDate).Take(1);
            return rows.Select(t => new TaxRate
            {
                Tier1MaxAmount = t.Tier1MaxAmount, Tier1TaxRate = t.Tier1TaxRate, Tier2MaxAmount = t.Tier2MaxAmount, Tier2TaxRate = t.Tier2TaxRate,
                Tier3MaxAmount = t.Tier3MaxAmount, Tier3TaxRate = t.Tier3TaxRate, Tier4MaxAmount = t.Tier4MaxAmount, Tier4TaxRate = t.Tier4TaxRate
            }).ToArray();
        }

        public LocalCodeDetails[] GetKentonLocalTaxDetails()
        {
            return Table.Load<LocalCodeDetails>("efile/KentonLocalTaxDetails.tsv");
        }

        public ReportingJurisdictionMapping[] GetOHEntityAlphaCodeMappings()
        {
            return Table.Load<ReportingJurisdictionMapping>("efile/OHEntityAlphaCodes.tsv");
        }

        /// <summary>
        /// No filing is married to a payment here.
        /// </summary>
        public SubmissionInfo GetMarriageInformation(out bool isMarried, out int marriedAtlasID, string submissionType, int atlasID, DateTime? reportingDate, DateTime? reportingPeriodStartDate, DateTime? reportingPeriodEndDate, int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, DateTime? submissionScheduledDate, string paymentFrequency)
        {
            isMarried = false;
            marriedAtlasID = 0;
            return null;
        }

        SubmissionRow NewSubmission(string status, string submissionType, int atlasID, int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, DateTime reportingDate, DateTime start, DateTime end)
        {
            lock (submissions)
            {
                var row = new SubmissionRow
                {
                    Info = new SubmissionInfo
                    {
                        SubmissionID = submissions.Count + 1, SubmissionType = submissionType, AtlasID = atlasID, ParentCompanyID = parentCompanyID,
                        TheirCompanyID = theirCompanyID, SourceWorkspaceType = sourceWorkspaceType, SubmissionStatus = status,
                        ReportingDate = reportingDate, ReportingPeriodStartDate = start, ReportingPeriodEndDate = end
                    },
                    SourceWorkspaceID = sourceWorkspaceID,
                    SourceWorkspaceHistoryID = sourceWorkspaceHistoryID
                };
                row.FriendlyID = "EFP-" + row.Info.SubmissionID.ToString("00000");
                submissions.Add(row);
                return row;
            }
        }

        SubmissionRow Find(Func<SubmissionRow, bool> match)
        {
            lock (submissions)
                return submissions.LastOrDefault(match);
        }

        /// <summary>
        /// Keeps the totals the user signed off on, as a submission waiting for approval.
        /// </summary>
        public string CacheBuildResultsFromValidation(SubmissionTotal[] totals, string submissionType, int atlasID, int parentCompanyID, int contactID, string theirCompanyID, string companyName, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, DateTime reportingDate, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, DateTime syvetixDueDateUTC)
        {
            var row = NewSubmission("Approving", submissionType, atlasID, parentCompanyID, theirCompanyID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate);
            row.Totals = totals ?? new SubmissionTotal[0];
            return row.FriendlyID;
        }

        /// <summary>
        /// Approves the validated submission of the same filing, workspace and period; null when there is none.
        /// </summary>
        public string ApproveForGALVADORBuildAndSubmission(out bool waitingForUserToApproveSpouse, out int spouseAtlasID, SubmissionType submissionType, int atlasID, SourceWorkspaceType sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, DateTime reportingDate, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, DateTime? scheduledSubmissionDate, string approvedProcess, string approvedHost, string paymentFrequency)
        {
            waitingForUserToApproveSpouse = false;
            spouseAtlasID = 0;
            var row = Find(s => s.Info.SubmissionStatus == "Approving" && s.Info.AtlasID == atlasID && s.Info.SubmissionType == submissionType.ToString()
                && s.Info.SourceWorkspaceType == sourceWorkspaceType.ToString() && s.SourceWorkspaceID == sourceWorkspaceID
                && s.SourceWorkspaceHistoryID == sourceWorkspaceHistoryID && s.Info.ReportingPeriodEndDate == reportingPeriodEndDate);
            if (row == null)
                return null;
            row.Info.SubmissionStatus = "Approved";
            return row.FriendlyID;
        }

        public SubmissionInfo GetSubmissionInfoFromFriendlySubmissionID(string friendlySubmissionID)
        {
            var row = Find(s => s.FriendlyID == friendlySubmissionID);
            return row == null ? null : row.Info;
        }

        public SubmissionInfo GetSubmissionInfoFromOtherInfo(int parentCompanyID, string theirCompanyID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, string submissionType, int atlasID, DateTime reportingDate)
        {
            var row = Find(s => s.Info.ParentCompanyID == parentCompanyID && s.Info.TheirCompanyID == theirCompanyID && s.Info.SourceWorkspaceType == sourceWorkspaceType
                && s.SourceWorkspaceID == sourceWorkspaceID && s.SourceWorkspaceHistoryID == sourceWorkspaceHistoryID && s.Info.SubmissionType == submissionType
                && s.Info.AtlasID == atlasID && s.Info.ReportingDate == reportingDate);
            return row == null ? null : row.Info;
        }

        public SubmissionTotal[] GetSubmissionTotalsBySubmissionID(int submissionID)
        {
            var row = Find(s => s.Info.SubmissionID == submissionID);
            return row == null ? null : row.Totals;
        }

        public void StoreEFilesForGALVADORSubmission(int submissionID, SubmissionFile[] files)
        {
            var row = Find(s => s.Info.SubmissionID == submissionID);
            if (row == null)
                throw new FaultException("No submission " + submissionID);
            row.Files = files ?? new SubmissionFile[0];
            row.Info.SubmissionStatus = "Built";
        }

        public void StoreSubmissionParametersForGALVADORSubmission(int submissionID, SubmissionParameter[] submissionParameters)
        {
            var row = Find(s => s.Info.SubmissionID == submissionID);
            if (row == null)
                throw new FaultException("No submission " + submissionID);
            row.Parameters = submissionParameters ?? new SubmissionParameter[0];
        }

        /// <summary>
        /// A submission built by the user, ready for the filing team to submit.
        /// </summary>
        public string InsertSubmissionRowAsBuilt(SubmissionTotal[] totals, SubmissionParameter[] submissionParameters, SubmissionFile[] files, string submissionType, int parentCompanyID, string theirCompanyID, string companyName, int contactID, int atlasID, string sourceWorkspaceType, int sourceWorkspaceID, int sourceWorkspaceHistoryID, DateTime reportingPeriodStartDate, DateTime reportingPeriodEndDate, DateTime reportingDate, DateTime dueDate, bool isTest)
        {
            var row = NewSubmission("Built", submissionType, atlasID, parentCompanyID, theirCompanyID, sourceWorkspaceType, sourceWorkspaceID, sourceWorkspaceHistoryID, reportingDate, reportingPeriodStartDate, reportingPeriodEndDate);
            row.Totals = totals ?? new SubmissionTotal[0];
            row.Parameters = submissionParameters ?? new SubmissionParameter[0];
            row.Files = files ?? new SubmissionFile[0];
            return row.FriendlyID;
        }

        /// <summary>
        /// Cancels a submission that has not been submitted yet.
        /// </summary>
        public bool CancelSubmission(string friendlySubmissionID, string description)
        {
            var row = Find(s => s.FriendlyID == friendlySubmissionID);
            if (row == null || row.Info.SubmissionStatus == "Submitted" || row.Info.SubmissionStatus == "Cancelled")
                return false;
            row.Info.SubmissionStatus = "Cancelled";
            return true;
        }

        static readonly List<string> contacts = new List<string>();

        /// <summary>
        /// The number of a contact, added on first use.
        /// </summary>
        public int GetContactID(string contactName, string contactEmail, string contactPhone, string contactPhoneExtension, int parentCompanyID)
        {
            string key = parentCompanyID + "|" + contactName + "|" + contactEmail;
            lock (contacts)
            {
                if (!contacts.Contains(key))
                    contacts.Add(key);
                return contacts.IndexOf(key) + 1;
            }
        }
    }
}
