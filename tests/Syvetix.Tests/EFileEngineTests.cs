/*
 * Runs the e-file engine on one XML payroll, picking filings by numeric id (101 to 105). The tests
 * check the files built, the named totals, the errors and the submission parameters. Payroll
 * reloads the XML for each call and can edit its text first, which the validation tests use to
 * remove or corrupt fields. Choose calls private static methods of GALVADORCore through reflection
 * to see which totaler and validators are selected. The last test takes one submission through
 * validate, approve, build and cancel, checking its status after each step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Syvetix.GALVADOR;
using Syvetix.StandAloneFiler;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// The e-file engine (build, validate, the filing team's calls) against the web-service stand-in,
    /// on the payroll in data/efile-payroll.xml (one company, Q4 2025 and the year 2025).
    /// </summary>
    public class EFileEngineTests
    {
        static readonly DateTime Q4Start = new DateTime(2025, 10, 1), Q4End = new DateTime(2025, 12, 31), YearStart = new DateTime(2025, 1, 1);

        /// <summary>
        /// Read afresh on every access from the data folder beside the test assembly.
        /// </summary>
        internal static string PayrollText
        {
            get { return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "efile-payroll.xml")); }
        }

        /// <summary>
        /// The change function gets the whole XML text and returns the text to load. Its edits are
        /// plain string replacements, so they must match the file exactly, including line breaks
        /// and indentation.
        /// </summary>
        internal static IDataProvider Payroll(Func<string, string> change = null)
        {
            string xml = change == null ? PayrollText : change(PayrollText);
            return new XmlDataProvider(Encoding.UTF8.GetBytes(xml));
        }

        static string Text(EFile file)
        {
            return Encoding.UTF8.GetString(file.FileBytes);
        }

        /// <summary>
        /// Single fails when the total is missing or appears twice, so each use also checks that
        /// the name is unique.
        /// </summary>
        static object Total(GALVADORCore.BuildResult result, string name)
        {
            return result.Totals.Single(t => t.TotalName == name).Value;
        }

        [Fact]
        public void BuildsTheFederalW2TextFileWithItsTotalsAndDetailFile()
        {
            var result = GALVADORCore.BuildForSelfSubmit(Payroll(), SubmissionType.Filing, 101, YearStart, Q4End, SourceWorkspaceType.PTM);

            Assert.Empty(result.Errors);
            // Records are split on CRLF. The EFW2 codes give one submitter, one employer, three
            // employee records, one total record and the final record.
            var lines = Text(result.Files.Single(f => f.FileName == "W2REPORT.txt")).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "RA", "RE", "RW", "RW", "RW", "RT", "RF" }, lines.Select(l => l.Substring(0, 2)));
            Assert.StartsWith("RA231234567KEYW1234KEYSTONE WIDGETS INC", lines[0]);
            Assert.StartsWith("RW123456789ANN            BAKER               0000500000000000500000", lines[2]);
            // The count 3 comes first, then 15-digit amounts in cents. 12000000 is the $120,000.00
            // of Federal Wages and 1150000 the $11,500.00 withheld, matching the totals below.
            Assert.StartsWith("RT0000003000000012000000000000001150000", lines[5]);
            Assert.Equal("RF000000003", lines[6]);
            Assert.Equal(120000m, Total(result, "Federal Wages"));
            Assert.Equal(11500m, Total(result, "Federal Tax Withheld"));
            var detail = Text(result.Files.Single(f => f.FileName == "detail_W2REPORT.tab"));
            Assert.Contains("RW\t123456789\tANN\tBAKER\t5000000\t500000", detail);
        }

        [Fact]
        public void BuildsTheStateReturnThatPassesItsXsd()
        {
            var result = GALVADORCore.BuildForSelfSubmit(Payroll(), SubmissionType.Filing, 102, Q4Start, Q4End, SourceWorkspaceType.PTM);

            // This filing is only required to be free of error 3047, which is the error filing 105
            // raises when its file breaks the XSD.
            Assert.DoesNotContain(result.Errors, e => e.ErrorID == 3047);
            var xml = System.Xml.Linq.XDocument.Parse(Text(result.Files.Single(f => f.FileName == "PA_WITHHOLDING.xml")));
            Assert.Equal("12345678", xml.Root.Element("AccountID").Value);
            // The two employees' wages, 12500 + 10000, make the 22500 of Quarterly State Wages.
            Assert.Equal(new[] { "12500.00", "10000.00" }, xml.Root.Elements("Employee").Select(e => e.Element("Wages").Value));
            Assert.Equal("690.75", xml.Root.Element("Totals").Element("Withheld").Value);
            Assert.Equal(22500m, Total(result, "Quarterly State Wages"));
            Assert.Equal(690.75m, Total(result, "Quarterly State Tax Withheld"));
            Assert.Equal(690.75m, Total(result, "Quarterly State Payments Made"));
            Assert.Contains(result.SubmissionParameters, p => p.Name == "StateW2ID" && (string)p.Value == "12345678");
        }

        [Fact]
        public void AnEFileThatBreaksItsXsdGivesError3047()
        {
            var result = GALVADORCore.BuildForSelfSubmit(Payroll(), SubmissionType.Filing, 105, Q4Start, Q4End, SourceWorkspaceType.PTM);

            var error = result.Errors.Single(e => e.ErrorID == 3047);
            Assert.Equal(GALVADORErrorType.EFile, error.ErrorType);
        }

        [Fact]
        public void BuildsTheExcelFiling()
        {
            var result = GALVADORCore.BuildForSelfSubmit(Payroll(), SubmissionType.Filing, 103, Q4Start, Q4End, SourceWorkspaceType.PTM);

            Assert.Empty(result.Errors);
            // The .xls output is XML Spreadsheet 2003 text, so it parses as XML and its rows and
            // cells are found by that namespace.
            var sheet = System.Xml.Linq.XDocument.Parse(Text(result.Files.Single(f => f.FileName == "OH_UC_WAGES.xls")));
            System.Xml.Linq.XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            var rows = sheet.Descendants(ss + "Row").Select(r => r.Elements(ss + "Cell").Select(c => c.Value).ToArray()).ToList();
            Assert.Equal(new[] { "0412345", "Keystone Widgets Inc", "0.027" }, rows[0]);
            Assert.Equal(new[] { "223-45-6789", "Diaz", "Carl", "10000.00", "1000.00", "9000.00" }, rows[1]);
            // The totals row holds two employees, 17500 in wages and 16500 taxable. 16500 × 0.027,
            // the rate in the first row, gives the 445.50 of tax. Diaz's 10000 is capped at the
            // 9000 wagebase, leaving 1000 excess.
            Assert.Equal(new[] { "2", "17500.00", "16500.00", "445.50" }, rows[3]);
            Assert.Equal(17500m, Total(result, "Quarterly Suta Wages"));
            Assert.Equal(16500m, Total(result, "Quarterly Suta Taxable Wages"));
            Assert.Equal(445.50m, Total(result, "Quarterly Suta Tax Liability"));
            Assert.Contains(result.Files, f => f.FileName == "detail_OH_UC_WAGES.tab");
        }

        [Fact]
        public void BuildsThePdfFilingFromItsTemplate()
        {
            var result = GALVADORCore.BuildForSelfSubmit(Payroll(), SubmissionType.Filing, 104, Q4Start, Q4End, SourceWorkspaceType.PTM);

            var pdf = result.Files.Single(f => f.FileName == "941_SUMMARY.pdf");
            Assert.Equal("DetailFile", pdf.FileType);
            var reader = new iTextSharp.text.pdf.PdfReader(pdf.FileBytes);
            Assert.Equal(1, reader.NumberOfPages);
            Assert.Empty(reader.AcroFields.Fields);
            string page = "";
            // Object numbers start at 1 because object 0 heads the PDF free list. Each stream's
            // decoded bytes are appended as ASCII, so the text can be found in the page content.
            for (int i = 1; i < reader.XrefSize; i++)
            {
                var stream = reader.GetPdfObject(i) as iTextSharp.text.pdf.PrStream;
                if (stream != null)
                    page += Encoding.ASCII.GetString(iTextSharp.text.pdf.PdfReader.GetStreamBytes(stream));
            }
            Assert.Contains("Keystone Widgets Inc", page);
            Assert.Contains("30000.00", page);
            Assert.Contains("2875.00", page);
            Assert.Equal(30000m, Total(result, "Total 941 Wages"));
        }

        [Fact]
        public void TheBuilderWritesErrorsBuiltFilesTotalsAndTheFiles()
        {
            // Filing 105 is the one whose file breaks its XSD, so this build has an error to
            // write.
            var result = GALVADORCore.BuildForSelfSubmit(Payroll(), SubmissionType.Filing, 105, Q4Start, Q4End, SourceWorkspaceType.PTM);
            // A fresh folder under the temp path, deleted at the end.
            string dir = Path.Combine(Path.GetTempPath(), "efile-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);

            GALVADORBuilder.WriteErrorsFilesParametersAndTotalsFromNewBuild(result, dir);

            Assert.Contains("\t3047\t", File.ReadAllText(Path.Combine(dir, "Errors.txt")));
            Assert.Contains("PA_WITHHOLDING.xml\tEFile\t\t148\tTrue", File.ReadAllText(Path.Combine(dir, "BuiltFiles.txt")));
            Assert.Contains("Quarterly State Wages\t$22,500.00", File.ReadAllText(Path.Combine(dir, "Totals.txt")));
            Assert.StartsWith("<PAWithholdingReturn><EIN>231234567</EIN><Name>", File.ReadAllText(Path.Combine(dir, "PA_WITHHOLDING.xml")));
            Assert.True(File.Exists(Path.Combine(dir, "Excel Output.xls")));

            // A build without errors in the same folder leaves no errors behind.
            GALVADORBuilder.WriteErrorsFilesParametersAndTotalsFromNewBuild(GALVADORCore.BuildForSelfSubmit(Payroll(), SubmissionType.Filing, 102, Q4Start, Q4End, SourceWorkspaceType.PTM), dir);
            Assert.False(File.Exists(Path.Combine(dir, "Errors.txt")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ValidationReportsMissingRequiredFieldsAndABadAccountNumber()
        {
            // Deletes the EIN element and turns every occurrence of 12345678 into 12-ABC. This
            // must give exactly one 3044 error, on StateW2ID.
            var provider = Payroll(x => x.Replace("<EIN Value=\"231234567\"/>", "").Replace("12345678", "12-ABC"));

            var result = GALVADORCore.ValidateForSelfSubmit(provider, SubmissionType.Filing, 102, Q4Start, Q4End, SourceWorkspaceType.PTM);

            Assert.Contains(result.Errors, e => e.Message == "The required field 'EIN' is missing." && e.ErrorType == GALVADORErrorType.Validation && e.Severity == GALVADORErrorSeverity.Error);
            Assert.Single(result.Errors, e => e.ErrorID == 3044 && e.DataColumn == "StateW2ID");
        }

        [Fact]
        public void EachCompanysAccountNumberIsCheckedOnItsOwn()
        {
            var provider = Payroll(x =>
            {
                // Everything from the first Company element up to the closing NewDataSet is copied
                // as a second company, C2, with another name and no IsSubmitter. Only the first
                // copy gets the bad account number, so the one 3044 error must belong to C1.
                int start = x.IndexOf("<Company "), end = x.IndexOf("</NewDataSet>");
                string first = x.Substring(start, end - start);
                string second = first.Replace("CompanyID=\"C1\" IsSubmitter=\"1\"", "CompanyID=\"C2\"").Replace("Keystone Widgets Inc", "Keystone West LLC");
                return x.Substring(0, start) + first.Replace("12345678", "12-ABC") + second + x.Substring(end);
            });

            var result = GALVADORCore.ValidateForSelfSubmit(provider, SubmissionType.Filing, 102, Q4Start, Q4End, SourceWorkspaceType.PTM);

            Assert.Equal("C1", result.Errors.Single(e => e.ErrorID == 3044).CompanyID);
        }

        [Fact]
        public void ValidationComparesTheUnemploymentWageBaseWithTheStates()
        {
            Assert.Empty(GALVADORCore.ValidateForSelfSubmit(Payroll(), SubmissionType.Filing, 103, Q4Start, Q4End, SourceWorkspaceType.PTM).Errors);

            // Lowers the company's Ohio wagebase from 9000 to 8000, matching the value together
            // with the text that closes CompanySutaInfo. This gives exactly one error, 3007,
            // against the state's 9000.
            var result = GALVADORCore.ValidateForSelfSubmit(Payroll(x => x.Replace("9000.00\"/>\n    </CompanySutaInfo>", "8000.00\"/>\n    </CompanySutaInfo>")), SubmissionType.Filing, 103, Q4Start, Q4End, SourceWorkspaceType.PTM);

            var error = result.Errors.Single();
            Assert.Equal(3007, error.ErrorID);
            Assert.Contains("Ohio unemployment wagebase of $8,000.00", error.Message);
            Assert.Contains("is actually $9,000.00", error.Message);
        }

        static T Choose<T>(string method, params object[] args)
        {
            // Finds a private static method of GALVADORCore by name, invokes it and casts the
            // result. GetMethod returns null when the name is missing and throws
            // AmbiguousMatchException when the method is overloaded.
            return (T)typeof(GALVADORCore).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        [Fact]
        public void TheTotalerIsTheStatesOwnBeforeTheDefault()
        {
            // A state with its own totaler class gets that class, while Ohio falls back to the
            // default. The annual W-2 totaler is chosen for a filing, but a payment gets none.
            Assert.Equal("MO_UnemploymentTotaler", Choose<object>("GetTotaler", "Unemployment", "US-MO", SubmissionType.Filing).GetType().Name);
            Assert.Equal("AL_UnemploymentTotaler", Choose<object>("GetTotaler", "Unemployment", "US-AL", SubmissionType.Filing).GetType().Name);
            Assert.Equal("_DefaultStateUnemploymentTotaler", Choose<object>("GetTotaler", "Unemployment", "US-OH", SubmissionType.Filing).GetType().Name);
            Assert.Equal("W2Totaler", Choose<object>("GetTotaler", "Annual Withholding", "US", SubmissionType.Filing).GetType().Name);
            Assert.Null(Choose<object>("GetTotaler", "Annual Withholding", "US", SubmissionType.Payment));
        }

        [Fact]
        public void TheValidatorsAreEveryOneThatSupportsTheFiling()
        {
            // Validators are compared by type name for PA and OH withholding filings.
            var pa = Choose<System.Collections.IEnumerable>("GetValidators", SubmissionType.Filing, "Withholding", "US-PA").Cast<object>().Select(v => v.GetType().Name).ToList();
            var oh = Choose<System.Collections.IEnumerable>("GetValidators", SubmissionType.Filing, "Withholding", "US-OH").Cast<object>().Select(v => v.GetType().Name).ToList();

            Assert.Contains("StateValidator", pa);
            Assert.Contains("StateWithholdingFilingValidator", pa);
            Assert.DoesNotContain("OHAR_Validator", pa);
            Assert.Contains("OHAR_Validator", oh);
            Assert.DoesNotContain("StateWithholdingFilingValidator", oh);
            Assert.DoesNotContain("PaymentValidator", pa);
        }

        [Fact]
        public void ALateSouthCarolinaWithholdingPaymentIsRefusedWithItsFiling()
        {
            // Picks the one SC_Validator among the validators for a filing with payment. It then
            // validates the first quarter of 2025 for company C1 directly, and the single error it
            // reports must be 3042.
            var sc = Choose<System.Collections.IEnumerable>("GetValidators", SubmissionType.FilingAndPayment, "Withholding", "US-SC").OfType<SC_Validator>().Single();
            var errors = sc.Validate(Payroll(), SubmissionType.FilingAndPayment, SourceWorkspaceType.PTM, 0, "Withholding", "US-SC", 0, new DateTime(2025, 1, 1), new DateTime(2025, 3, 31), "C1", "Keystone Widgets Inc", null, null, null, false);

            Assert.Equal(3042, errors.Single().ErrorID);
        }

        [Fact]
        public void TheFilingTeamValidatesApprovesBuildsAndCancels()
        {
            // The filing team's path uses the GSC workspace. Approval returns the submission id
            // that the later calls take.
            var validation = GALVADORCore.ValidateForGALVADORBuildAndSubmit(Payroll(), SubmissionType.Filing, 102, Q4Start, Q4End, Q4End, 1, 1, "T1", SourceWorkspaceType.GSC, 9, 1, Q4End);
            Assert.Empty(validation.Errors);
            bool waiting;
            int spouse;
            string id = GALVADORCore.ApproveForGALVADORBuildAndSubmit(SubmissionType.Filing, 102, SourceWorkspaceType.GSC, 9, 1, Q4End, Q4Start, Q4End, null, "test", "host", Payroll(), out waiting, out spouse);
            Assert.Equal(SubmissionStatus.Approved, GALVADORCore.GetSubmissionStatus(id));

            // Building the approved submission moves it from Approved to Built and adds a
            // BSOUserID parameter. Cancelling then returns true and sets Cancelled.
            var built = GALVADORCore.BuildForGALVADORBuildAndSubmit(id, Payroll(), SourceWorkspaceType.GSC);

            Assert.Contains(built.Files, f => f.FileName == "PA_WITHHOLDING.xml");
            Assert.Contains(built.SubmissionParameters, p => p.Name == "BSOUserID");
            Assert.Equal(SubmissionStatus.Built, GALVADORCore.GetSubmissionStatus(id));
            Assert.True(GALVADORCore.CancelSubmission(id, "test"));
            Assert.Equal(SubmissionStatus.Cancelled, GALVADORCore.GetSubmissionStatus(id));
        }
    }
}
