// Part of the web-service stand-in: the PeldaRel operations of the e-file wizard and its submitters:
// spec groups, filing instructions, transmittal forms, the automatic submission and its
// status, and the SSN verification batches. Answers come from the tables in data/peldarel and from
// what was submitted to this process; a submitted batch is verified at once against the SSA
// records table. The licence and permission checks stay refused (PeldaRelService.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using TalveNix.PeldaRelSpace;

namespace Syvetix.Stubs.WebServices
{
    public partial interface IPeldaRelService
    {
        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetSpecGroups", ReplyAction = "*")]
        SpecGroupWS[] GetSpecGroups(string key, SpecInfoWS[] specs);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetFormSpecGroup", ReplyAction = "*")]
        SpecGroupWS GetFormSpecGroup(string key, string taxtype);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetAtlasFilingOrPaymentInstructions", ReplyAction = "*")]
        string GetAtlasFilingOrPaymentInstructions(string key, string atlasID, string submissionType);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetTransForms", ReplyAction = "*")]
        TransFormInfo[] GetTransForms(int specid);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/Send", ReplyAction = "*")]
        void Send(string webkey, bool html, string from, string to, string cc, string bcc, string subject, string body);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/UploadSubmission2", ReplyAction = "*")]
        UploadSubmission2Response UploadSubmission2(UploadSubmission2Request request);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetGenericEFileStatus", ReplyAction = "*")]
        bool GetGenericEFileStatus(out string[] names, out string[] vals, string submissionid);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/CanIProcessSSNV", ReplyAction = "*")]
        bool CanIProcessSSNV(int companyID);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/FinishedProcessingSSNV", ReplyAction = "*")]
        void FinishedProcessingSSNV();

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/SubmitSSNVBatch", ReplyAction = "*")]
        int SubmitSSNVBatch(int companyID, string key, string EIN, WSBriefTypicaEmployee[] briefemployees);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/SSNVBatchCompletedCount", ReplyAction = "*")]
        int SSNVBatchCompletedCount(int batchid);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/SSNVGetPlaceInLine", ReplyAction = "*")]
        int SSNVGetPlaceInLine(out int employeesahead, int batchid);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetSSNVFailuresFromBatch", ReplyAction = "*")]
        WSBriefTypicaEmployee[] GetSSNVFailuresFromBatch(string key, int batchid);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/SSNVCancelBatch", ReplyAction = "*")]
        void SSNVCancelBatch(string key, int batchid);
    }

    /// <summary>A row of data/peldarel/SpecGroups.tsv: one e-file option of a spec group.</summary>
    public class SpecGroupRow
    {
        public int SpecID { get; set; }
        public string TaxType { get; set; }
        public string SubType { get; set; }
        public string JurisdictionAbbr { get; set; }
        public string JurisdictionName { get; set; }
        public string Name { get; set; }
        public string Format { get; set; }
        public bool Internet { get; set; }
        public string Instructions1 { get; set; }
        public string AgencyName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
    }

    /// <summary>A row of data/peldarel/Instructions.tsv.</summary>
    public class InstructionRow
    {
        public string AtlasID { get; set; }
        public string SubmissionType { get; set; }
        public string Html { get; set; }
    }

    /// <summary>A row of data/peldarel/TransForms.tsv.</summary>
    public class TransFormRow
    {
        public int SpecID { get; set; }
        public string Name { get; set; }
        public string Instructions { get; set; }
        public string Link { get; set; }
    }

    /// <summary>A row of data/peldarel/SSARecords.tsv: what the SSA holds for an SSN.</summary>
    public class SSARecord
    {
        public string SSN { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime BirthDate { get; set; }
        public bool IsMale { get; set; }
    }

    public partial class PeldaRelService
    {
        private static readonly Dictionary<int, WSBriefTypicaEmployee[]> batches = new Dictionary<int, WSBriefTypicaEmployee[]>();
        private static readonly Dictionary<string, string[]> submissions = new Dictionary<string, string[]>();
        private static readonly string[] statusColumns = { "EFileID", "CompanyName", "Status", "TransmittedTime", "AcknowledgedTime", "GTXKey", "ErrorString" };

        public SpecGroupWS[] GetSpecGroups(string key, SpecInfoWS[] specs)
        {
            var rows = Table.Load<SpecGroupRow>(Path.Combine("peldarel", "SpecGroups.tsv"));
            return specs.Select(s => rows.FirstOrDefault(r => r.SpecID == s.SpecID)).Where(r => r != null)
                .Select(r => Group(rows.Where(o => o.TaxType == r.TaxType && o.SubType == r.SubType && o.JurisdictionAbbr == r.JurisdictionAbbr)))
                .ToArray();
        }

        public SpecGroupWS GetFormSpecGroup(string key, string taxtype)
        {
            var rows = Table.Load<SpecGroupRow>(Path.Combine("peldarel", "SpecGroups.tsv")).Where(r => r.JurisdictionAbbr == "US" && r.TaxType == taxtype).ToList();
            return rows.Count == 0 ? null : Group(rows);
        }

        private static SpecGroupWS Group(IEnumerable<SpecGroupRow> options)
        {
            var first = options.First();
            Func<bool, EFileOptionWS[]> of = internet => options.Where(o => o.Internet == internet).Select(o => new EFileOptionWS
            {
                Format = o.Format, SpecID = o.SpecID, Instructions1 = o.Instructions1, Description = o.Name,
                AgencyName = o.AgencyName, Address1 = o.Address1, Address2 = o.Address2
            }).ToArray();
            return new SpecGroupWS
            {
                TaxType = first.TaxType, SubType = first.SubType, JurisdictionAbbr = first.JurisdictionAbbr,
                JurisdictionName = first.JurisdictionName, Name = first.Name, InternetOptions = of(true), MediaOptions = of(false)
            };
        }

        public string GetAtlasFilingOrPaymentInstructions(string key, string atlasID, string submissionType)
        {
            var row = Table.Load<InstructionRow>(Path.Combine("peldarel", "Instructions.tsv"))
                .FirstOrDefault(r => r.AtlasID == atlasID && string.Equals(r.SubmissionType, submissionType, StringComparison.OrdinalIgnoreCase));
            return row == null ? null : row.Html;
        }

        public TransFormInfo[] GetTransForms(int specid)
        {
            return Table.Load<TransFormRow>(Path.Combine("peldarel", "TransForms.tsv")).Where(t => t.SpecID == specid)
                .Select(t => new TransFormInfo { Name = t.Name, Instructions = t.Instructions, Link = t.Link }).ToArray();
        }

        /// <summary>
        /// The mail is not sent; the stand-in writes it to its console.
        /// </summary>
        public void Send(string webkey, bool html, string from, string to, string cc, string bcc, string subject, string body)
        {
            Console.WriteLine("mail to " + to + ": " + subject);
        }

        /// <summary>
        /// Takes the e-file for automatic submission and answers its submission id; an empty file
        /// is received with an error.
        /// </summary>
        public UploadSubmission2Response UploadSubmission2(UploadSubmission2Request request)
        {
            lock (submissions)
            {
                string id = "S" + (1000 + submissions.Count + 1);
                bool empty = request.fileToSubmit == null || request.fileToSubmit.Length == 0;
                submissions[id] = new[] { id, request.CompanyName, empty ? "Rejected" : "Received", DateTime.Now.ToString("g"), "", "", empty ? "The submitted file is empty." : "" };
                return new UploadSubmission2Response(id, null);
            }
        }

        public bool GetGenericEFileStatus(out string[] names, out string[] vals, string submissionid)
        {
            lock (submissions)
            {
                names = statusColumns;
                return submissions.TryGetValue(submissionid ?? "", out vals);
            }
        }

        /// <summary>
        /// The verification servers always have room in the stand-in.
        /// </summary>
        public bool CanIProcessSSNV(int companyID)
        {
            return true;
        }

        public void FinishedProcessingSSNV()
        {
        }

        /// <summary>
        /// Verifies the employees against the SSA records table: an SSN it does not hold is not
        /// found; otherwise the name, then birth date and gender are compared.
        /// </summary>
        public int SubmitSSNVBatch(int companyID, string key, string EIN, WSBriefTypicaEmployee[] briefemployees)
        {
            var records = Table.Load<SSARecord>(Path.Combine("peldarel", "SSARecords.tsv"));
            foreach (var e in briefemployees)
            {
                var r = records.FirstOrDefault(x => x.SSN == (e.SSN ?? "").Replace("-", ""));
                bool dob = r != null && r.BirthDate.Date == e.BirthDate.Date, gender = r != null && r.IsMale == e.IsMale;
                e.errCode = r == null ? SSAVerificationResults.RESULT_INVALID_EMP_NF
                    : !string.Equals(r.LastName, e.LastName, StringComparison.OrdinalIgnoreCase) ? SSAVerificationResults.RESULT_INVALID_NAME
                    : !dob && !gender ? SSAVerificationResults.BirthdayAndGenderIncorrect
                    : !dob ? SSAVerificationResults.RESULT_INVALID_DOB
                    : !gender ? SSAVerificationResults.RESULT_INVALID_SEX_CODE
                    : SSAVerificationResults.Verified;
            }
            lock (batches)
            {
                int id = batches.Count + 1;
                batches[id] = briefemployees;
                return id;
            }
        }

        public int SSNVBatchCompletedCount(int batchid)
        {
            lock (batches)
                return batches.ContainsKey(batchid) ? batches[batchid].Length : 0;
        }

        public int SSNVGetPlaceInLine(out int employeesahead, int batchid)
        {
            employeesahead = 0;
            return 0;
        }

        public WSBriefTypicaEmployee[] GetSSNVFailuresFromBatch(string key, int batchid)
        {
            lock (batches)
                return batches[batchid].Where(e => e.errCode != SSAVerificationResults.Verified).ToArray();
        }

        public void SSNVCancelBatch(string key, int batchid)
        {
            lock (batches)
                batches.Remove(batchid);
        }
    }
}
