/*
 * Loads a payroll XML file from the test output's data folder into XmlDataProvider and checks its
 * totals and counts, a round trip through DataProviderToXml, and two local-code conversions.
 * Payroll reads the file and can rewrite its text before encoding, so a test can plant bad data
 * without a second fixture. Each test builds its own provider, so the conversions one test applies
 * do not reach another.
 */
using System;
using System.IO;
using System.Linq;
using Syvetix.GALVADOR;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// The payroll XML through XmlDataProvider and DataProviderToXml, against the web-service
    /// stand-in that ./test.sh starts.
    /// </summary>
    public class PayrollDataTests
    {
        /// <summary>
        /// edit receives the whole XML text and returns the text to load; when it is null, the file
        /// is used unchanged. The result is UTF-8 bytes, the form XmlDataProvider is built from.
        /// </summary>
        private static byte[] Payroll(Func<string, string> edit = null)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string xml = File.ReadAllText(Path.Combine(dir, "data", "payroll.xml"));
            return System.Text.Encoding.UTF8.GetBytes(edit == null ? xml : edit(xml));
        }

        [Fact]
        public void LoadsThePayrollWithItsTotalsAndCounts()
        {
            var dp = new XmlDataProvider(Payroll());

            Assert.Equal(2, dp.TotalCompanies());
            Assert.Equal("C1", dp.Submitter.Single()["CompanyID"]);
            // Passing null for the company widens a total to every company, as with the 3
            // employees here, against the figures below that name C1.
            Assert.Equal(3, dp.TotalEmployees(null));
            Assert.Equal(107000m, dp.TotalFederalEmployeeColumn(null, "FederalWages"));
            Assert.Equal(6000m, dp.TotalFederalEmployeeColumn("C1", "Box12DD"));
            Assert.Equal(56000m, dp.TotalEmployeesForStateColumn("C1", "PA", "AnnualStateWages"));
            Assert.Equal(2, dp.TotalEmployeesForState("C1", "PA"));
            Assert.Equal(51000m, dp.TotalEmployeesForStateColumn(null, "OH", "AnnualStateWages"));
            Assert.Equal(1, dp.CountEmployeesForStateColumn(null, "OH", "QuarterlySutaWages"));
            Assert.Equal(260m, dp.TotalEmployeesForLocalColumn("C1", "PA", null, null, "AnnualLocalTaxWithheld"));
            Assert.Equal(8500m, dp.TotalLiability("C1", "US", "Withholding"));
            // The range covers the first quarter only, so it takes 4000 of the 8500 total C1
            // federal withholding liability.
            Assert.Equal(4000m, dp.TotalLiabilityBetweenDates("C1", "US", "Withholding", null, new DateTime(2025, 1, 1), new DateTime(2025, 3, 31)));
            Assert.Equal(4000m, dp.TotalPayment("C1", "US", "Withholding", null));
            Assert.Equal(3, dp.TotalVendors(null));
            Assert.Equal(20400m, dp.Total1099MiscColumn(null, null, "Rents"));
            Assert.Equal(1, dp.Total1099Miscs("C1", "OH"));
            Assert.Equal(2, dp.TotalNewHireEmployees(null, new DateTime(2025, 1, 1), new DateTime(2025, 12, 31)));
            Assert.Equal("Acme Tooling Inc", dp.SubmitterCompanyName);
        }

        [Fact]
        public void WritesThePayrollBackAndItReloadsWithTheSameData()
        {
            var dp = new XmlDataProvider(Payroll());
            // The loaded provider is written out by GetXmlFile, and those bytes are loaded into a
            // second provider for comparison.
            var again = new XmlDataProvider(DataProviderToXml.GetXmlFile(dp, null, "Withholding-Unemployment"));

            // Flattens every row set into key=value lines with sorted keys, so column order does
            // not matter; IsSubmitter is dropped from each row, so it may differ after the round
            // trip.
            Func<IDataProvider, string> dump = p => string.Join("\n",
                p.Companies.Concat(p.CompaniesForState(null)).Concat(p.FederalEmployees(null)).Concat(p.EmployeeForState(null, null, null))
                 .Concat(p.EmployeeForLocal(null, null, null, null, null)).Concat(p.Liabilities(null, null, null, null)).Concat(p.Payments(null, null, null, null))
                 .Concat(p.Worksites(null)).Concat(p.Vendors(null)).Concat(p.Vendor1099Miscs(null, null))
                 .Select(row => string.Join(";", row.Where(kv => kv.Key != "IsSubmitter").OrderBy(kv => kv.Key).Select(kv => kv.Key + "=" + kv.Value))));
            Assert.Equal(dump(dp), dump(again));
            Assert.Equal(0m, again.TotalEmployeesForStateColumn(null, "PA", "AnnualSutaWages"));
        }

        [Fact]
        public void ColumnCountsTakeTrueFlagsPositiveAmountsAndFilledText()
        {
            var dp = new XmlDataProvider(Payroll());

            Assert.Equal(1, dp.CountEmployeesForStateColumn(null, "OH", "WorkedOn12th1"));
            // With two columns named, the C2 Ohio count rises from 0 to 1, so an employee counts
            // when any listed column is a true flag, a positive amount or filled text.
            Assert.Equal(1, dp.CountEmployeesForStateColumn("C2", "OH", "QuarterlySutaWages", "AnnualSutaWages"));
            Assert.Equal(0, dp.CountEmployeesForStateColumn("C2", "OH", "QuarterlySutaWages"));
            // SSN counts as filled text for all 3 employees, while Box12DD counts only the 1
            // employee with a positive amount.
            Assert.Equal(3, dp.CountFederalEmployeeColumn(null, "SSN"));
            Assert.Equal(1, dp.CountFederalEmployeeColumn(null, "Box12DD"));
        }

        [Fact]
        public void ConvertsOldLocalCodesAndPaAct32LocalCodes()
        {
            var dp = new XmlDataProvider(Payroll());
            // Old local codes are converted before the Act 32 pass, and the assertions check the
            // state after both.
            dp.ConvertOldLocalsToGALVADORLocals();
            dp.AlterForPaAct32();

            // Single throws if the conversions left zero or several local rows for that company,
            // employee and state.
            var ohio = dp.EmployeeForLocal("C1", "E2", "OH", null, null).Single();
            Assert.Equal("US-OH-Columbus", ohio["LocalCode"]);
            Assert.Equal("COLUMBUS", ohio["MunicipalityCode"]);
            var pa = dp.EmployeeForLocal("C1", "E1", "PA", null, null).Single();
            Assert.Equal("US-PA-WashingtonCollection", pa["LocalCode"]);
        }

        [Fact]
        public void AnUnknownPSDCodeRaisesUnrecognizedPSDException()
        {
            // Only the PSD code text is swapped, so the rest of the file loads as in the other
            // tests.
            var dp = new XmlDataProvider(Payroll(xml => xml.Replace("<PSDCode Value=\"631401\"/>", "<PSDCode Value=\"639999\"/>")));

            // The thrown exception may be of any type, but its InnerException must be an
            // UnrecognizedPSDException whose details name the planted code.
            var e = Assert.ThrowsAny<Exception>(() => dp.AlterForPaAct32());
            var psd = Assert.IsType<UnrecognizedPSDException>(e.InnerException);
            Assert.Contains("639999", psd.UnrecognizedPSDDetails);
        }
    }
}
