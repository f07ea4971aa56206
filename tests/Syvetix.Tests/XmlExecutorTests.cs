/*
 * Checks the spec interpreter by wrapping a spec fragment in a Spec root and running it through
 * EFileCreatorText against the payroll from EFileEngineTests. Each test compares the ASCII text of
 * the file, the creator's Errors, or both. The detail output is discarded.
 */
using System.Linq;
using System.Text;
using Syvetix.GALVADOR;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// The rules of the spec interpreter, run by the text creator over data/efile-payroll.xml.
    /// </summary>
    public class XmlExecutorTests
    {
        static string Run(string body, out EFileCreatorText creator)
        {
            creator = new EFileCreatorText();
            byte[] detail;
            // Each body is wrapped in its own Spec root, so a fragment with several top-level
            // elements is still one document.
            var bytes = creator.CreateEFile(Encoding.UTF8.GetBytes("<Spec>" + body + "</Spec>"), EFileEngineTests.Payroll(), out detail);
            return Encoding.ASCII.GetString(bytes);
        }

        [Fact]
        public void ArgumentsBindByNameWithTheContentAsValue()
        {
            EFileCreatorText creator;
            string file = Run("<ForEachSubmitter><Record>"
                + "<Field Length=\"6\" Align=\"Right\" Pad=\"0\">42</Field>"
                + "<Field Length=\"4\" Pad=\"*\">ab</Field>"
                + "<Field>|FormatAmount(Get(Total941Wages),false)|</Field>"
                + "<Field><FormatAmount ImpliedDecimal=\"false\">Get(Total941IncomeTaxWithheld)</FormatAmount></Field>"
                + "<Field Length=\"4\">FormatSsn(123456789,Dashes)</Field>"
                + "<Field>|FormatEin(Get(EIN),Dashes)</Field>"
                + "</Record></ForEachSubmitter>", out creator);

            // Traced: 42 right-aligned with zeros to 6 gives 000042; ab padded with * to 4 gives
            // ab**; literal pipes wrap 30000.00; the SSN with dashes cut to length 4 gives 123-;
            // the EIN keeps its leading pipe; the record ends in CRLF.
            Assert.Equal("000042ab**|30000.00|2875.00123-|23-1234567\r\n", file);
            Assert.Empty(creator.Errors);
        }

        [Fact]
        public void LoopsPushEachRowAndGetLooksDownTheStack()
        {
            EFileCreatorText creator;
            string file = Run("<ForEachCompany><ForEachFederalEmployee><Record Delimiter=\",\">"
                + "<Field>Get(LastName)</Field><Field>Get(CompanyName)</Field>"
                + "</Record></ForEachFederalEmployee></ForEachCompany>"
                + "<Record><Field>after:Get(LastName)</Field></Record>", out creator);

            // CompanyName comes from the company row beneath the employee row; after the loops no
            // row holds LastName, so Get yields an empty string and no error is asserted.
            Assert.Equal("Baker,Keystone Widgets Inc\r\nDiaz,Keystone Widgets Inc\r\nEvans,Keystone Widgets Inc\r\nafter:\r\n", file);
        }

        [Fact]
        public void ConditionsRunTheirBodyOrTheirElse()
        {
            EFileCreatorText creator;
            string file = Run("<ForEachFederalEmployee>"
                + "<If Value1=\"Get(FederalWages)\" Operator=\"GreaterThan\" Value2=\"35000\"><Field>Get(FirstName)</Field><Else><Field>low</Field></Else></If>"
                + "<IfExists Value=\"MedicareWages\"><Field>+</Field></IfExists><IfExists Value=\"QuarterlySutaWages\"><Field>suta</Field></IfExists>"
                + "<Field>;</Field></ForEachFederalEmployee>", out creator);

            // Three employees: the first two earn over 35000 and print first names, the third
            // prints low; each has MedicareWages, none has QuarterlySutaWages, and with no Record
            // there are no line breaks.
            Assert.Equal("Ann+;Carl+;low+;", file);
        }

        [Fact]
        public void AWholeNumberTotalTakesAnAmountWithCents()
        {
            EFileCreatorText creator;
            string file = Run("<ForEachSubmitter><Field><TotalForValidation Name=\"TotalStateWages\">12.50</TotalForValidation></Field></ForEachSubmitter>", out creator);

            // The content is written unchanged, and cents cause no error.
            Assert.Equal("12.50", file);
            Assert.Empty(creator.Errors);
        }

        [Fact]
        public void RequiredFieldsReportWhatIsMissing()
        {
            EFileCreatorText creator;
            Run("<ForEachFederalEmployee><Required><Field>Get(SSN)</Field><Field>Get(MiddleName)</Field></Required><Field>Get(Nickname)</Field></ForEachFederalEmployee>", out creator);

            // One error per employee, in data order; every message names MiddleName, so neither
            // the SSN inside Required nor the Nickname outside it adds one.
            Assert.Equal(new[] { "E1", "E2", "E3" }, creator.Errors.Select(e => e.EmployeeID));
            Assert.All(creator.Errors, e =>
            {
                Assert.Equal("The required field 'MiddleName' is missing.", e.Message);
                Assert.Equal(GALVADORErrorType.Validation, e.ErrorType);
                Assert.Equal(GALVADORErrorSeverity.Error, e.Severity);
            });
        }

        [Fact]
        public void APatternCheckReportsTheSeverityTheSpecGives()
        {
            EFileCreatorText creator;
            Run("<ForEachSubmitter><Field><ValidateRegEx RegEx=\"^[0-9]{9}$\" value=\"The EIN is not 9 digits.\" Severity=\"Warning\">12-345</ValidateRegEx></Field></ForEachSubmitter>", out creator);

            // The message comes from the lower-case value attribute, and the severity from the
            // spec's Severity attribute.
            Assert.Equal("The EIN is not 9 digits. Warning", creator.Errors.Select(e => e.Message + " " + e.Severity).Single());
        }

        [Fact]
        public void VariablesAreFoundFirstAndUnknownMethodsAreReported()
        {
            EFileCreatorText creator;
            // The variable named CompanyName is found before the data field of that name; the
            // unknown element adds one SpecXml error and writes nothing.
            string file = Run("<ForEachSubmitter><SetVariable Name=\"CompanyName\">Q4-FormatDate(Get(ReportingDate),yyyy)</SetVariable>"
                + "<NoSuchMethod>x</NoSuchMethod><Field>Get(CompanyName)</Field></ForEachSubmitter>", out creator);

            Assert.Equal("Q4-2025", file);
            Assert.Equal(GALVADORErrorType.SpecXml, creator.Errors.Single().ErrorType);
        }

        [Fact]
        public void TheCaliforniaSettlementDateFindsThePacificZone()
        {
            EFileCreatorText creator;
            string file = Run("<Field><FormatDate Format=\"yyyy-MM-dd\"><GetCASettlementDate/></FormatDate></Field>", out creator);

            Assert.Empty(creator.Errors);
            // Only checks a date at least two days after today's UTC date.
            Assert.True(System.DateTime.Parse(file) >= System.DateTime.UtcNow.Date.AddDays(2));
        }
    }
}
