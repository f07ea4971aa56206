// Part of the web-service stand-in: the PeldaRel operations of the Dynamics SL filing wizard:
// 1099 boxes and their reporting thresholds, the vendor columns of a 1099 import file, local taxes and
// their reporting mappings, 401(k) banks and fields, unemployment wage bases and the accounting
// packages; the calls that only report to the vendor are written to the console. Answers come from
// the tables in data/wizard.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using TalveNix.PeldaRelSpace;

namespace Syvetix.Stubs.WebServices
{
    public partial interface IPeldaRelService
    {
        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetTen99Boxes", ReplyAction = "*")]
        Ten99Box[] GetTen99Boxes(string key, int year);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/Include1099", ReplyAction = "*")]
        bool Include1099(string key, string type, string box, string val, int year);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetVendorBoxes", ReplyAction = "*")]
        VendorBox[] GetVendorBoxes(string key);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetGSLocalTaxConversionMapping", ReplyAction = "*")]
        GSLocalTaxCodeMappingForReporting[] GetGSLocalTaxConversionMapping(string webkey, string state);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetLocalTaxMappingsForReporting", ReplyAction = "*")]
        GSLocalTaxCodeMappingForReporting[] GetLocalTaxMappingsForReporting(string webkey, string state, string reportingJurisdiction, string localTaxType, string taxType, string parentJurisdiction);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetAllBriefLocalCodes5", ReplyAction = "*")]
        BriefLocalCode4[] GetAllBriefLocalCodes5(out string error, string webkey);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetSupported401kBanks", ReplyAction = "*")]
        Bank401kInfo[] GetSupported401kBanks(string key);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetFieldMap401kInfo", ReplyAction = "*")]
        FieldMap401kInfo[] GetFieldMap401kInfo(string key);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetUnemploymentWageBases", ReplyAction = "*")]
        UnemploymentWageBase[] GetUnemploymentWageBases(string key, int year);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetAllAccountingPackagesByGroupingName", ReplyAction = "*")]
        int[] GetAllAccountingPackagesByGroupingName(string key, string groupingName);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/UpdateCompanyAccountingPackage", ReplyAction = "*")]
        void UpdateCompanyAccountingPackage(string key, int parentCompanyId, string version, string groupingName);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/LogSqlServerVersion", ReplyAction = "*")]
        void LogSqlServerVersion(string key, int parentCompanyID, string version);

        [OperationContract(Action = "http://www.syvetix.com/webservices/peldarel/GetPaystubTrialStatus", ReplyAction = "*")]
        bool GetPaystubTrialStatus(string key);
    }

    /// <summary>A row of data/wizard/Ten99Boxes.tsv.</summary>
    public class Ten99BoxRow
    {
        public int Year { get; set; }
        public string Type { get; set; }
        public string Code { get; set; }
        public string Box { get; set; }
        public decimal Threshold { get; set; }
    }

    /// <summary>A row of data/wizard/VendorBoxes.tsv (AltNames separated by commas).</summary>
    public class VendorBoxRow
    {
        public string Name { get; set; }
        public string AltNames { get; set; }
        public string Type { get; set; }
        public int Length { get; set; }
        public bool Required { get; set; }
        public string DefaultValue { get; set; }
        public string DefaultColumn { get; set; }
        public string MissingMsg { get; set; }
    }

    /// <summary>A row of data/wizard/LocalTaxes.tsv.</summary>
    public class LocalTaxRow
    {
        public string GSLocalTaxCode { get; set; }
        public string State { get; set; }
        public string LocalCode { get; set; }
        public string MunicipalityCode { get; set; }
        public string ReportingJurisdiction { get; set; }
        public string TaxType { get; set; }
        public string LocalTaxType { get; set; }
        public string Description { get; set; }
    }

    /// <summary>A row of data/wizard/Wizard.tsv.</summary>
    public class WizardRow
    {
        public string Kind { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string Type { get; set; }
        public string Year { get; set; }
    }

    public partial class PeldaRelService
    {
        private static string W(string file) { return Path.Combine("wizard", file); }

        public Ten99Box[] GetTen99Boxes(string key, int year)
        {
            return Table.Load<Ten99BoxRow>(W("Ten99Boxes.tsv")).Where(r => r.Year == year)
                .Select(r => new Ten99Box { Type = r.Type, Code = r.Code, Box = r.Box }).ToArray();
        }

        public bool Include1099(string key, string type, string box, string val, int year)
        {
            decimal amount;
            var row = Table.Load<Ten99BoxRow>(W("Ten99Boxes.tsv")).FirstOrDefault(r => r.Year == year && r.Type == type && r.Code == box);
            return decimal.TryParse(val, NumberStyles.Currency, CultureInfo.InvariantCulture, out amount)
                && amount >= (row == null ? 600m : row.Threshold);
        }

        public VendorBox[] GetVendorBoxes(string key)
        {
            return Table.Load<VendorBoxRow>(W("VendorBoxes.tsv")).Select(r => new VendorBox
            {
                Name = r.Name, AltNames = (r.AltNames ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), Type = r.Type, Length = r.Length,
                Required = r.Required, DefaultValue = r.DefaultValue, DefaultColumn = r.DefaultColumn, MissingMsg = r.MissingMsg
            }).ToArray();
        }

        private static GSLocalTaxCodeMappingForReporting[] Mappings(Func<LocalTaxRow, bool> where)
        {
            return Table.Load<LocalTaxRow>(W("LocalTaxes.tsv")).Where(where).Select(r => new GSLocalTaxCodeMappingForReporting
            {
                GSLocalTaxCode = r.GSLocalTaxCode, State = r.State, LocalCode = r.LocalCode, MunicipalityCode = r.MunicipalityCode,
                ReportingJurisdiction = r.ReportingJurisdiction, TaxType = r.TaxType
            }).ToArray();
        }

        public GSLocalTaxCodeMappingForReporting[] GetGSLocalTaxConversionMapping(string webkey, string state)
        {
            return Mappings(r => state == null || r.State == state);
        }

        public GSLocalTaxCodeMappingForReporting[] GetLocalTaxMappingsForReporting(string webkey, string state, string reportingJurisdiction, string localTaxType, string taxType, string parentJurisdiction)
        {
            return Mappings(r => (state == null || r.State == state) && (reportingJurisdiction == null || r.ReportingJurisdiction == reportingJurisdiction)
                && (localTaxType == null || r.LocalTaxType == localTaxType) && (taxType == null || r.TaxType == taxType));
        }

        public BriefLocalCode4[] GetAllBriefLocalCodes5(out string error, string webkey)
        {
            error = null;
            return Table.Load<LocalTaxRow>(W("LocalTaxes.tsv")).Select(r => new BriefLocalCode4
            {
                LocalTax = r.GSLocalTaxCode, State = r.State, LocalTaxType = r.LocalTaxType, Description = r.Description,
                FullFriendlyName = r.State + " - " + r.Description
            }).ToArray();
        }

        private static WizardRow[] Rows(string kind)
        {
            return Table.Load<WizardRow>(W("Wizard.tsv")).Where(r => r.Kind == kind).ToArray();
        }

        public Bank401kInfo[] GetSupported401kBanks(string key)
        {
            return Rows("Bank401k").Select(r => new Bank401kInfo { Jurisdiction = r.Key, Name = r.Name, SpecID = int.Parse(r.Value) }).ToArray();
        }

        public FieldMap401kInfo[] GetFieldMap401kInfo(string key)
        {
            return Rows("Field401k").Select(r => new FieldMap401kInfo { Bank = r.Key, FriendlyName = r.Name, MDSField = r.Value, Type = r.Type }).ToArray();
        }

        public UnemploymentWageBase[] GetUnemploymentWageBases(string key, int year)
        {
            return Rows("WageBase").Where(r => r.Year == year.ToString()).Select(r => new UnemploymentWageBase
            {
                StateAbbr = r.Key, Wagebase = decimal.Parse(r.Name, CultureInfo.InvariantCulture),
                HasAlternateWagebase = !string.IsNullOrEmpty(r.Value), AlternateWagebase = string.IsNullOrEmpty(r.Value) ? 0 : decimal.Parse(r.Value, CultureInfo.InvariantCulture)
            }).ToArray();
        }

        public int[] GetAllAccountingPackagesByGroupingName(string key, string groupingName)
        {
            return Rows("Package").Where(r => r.Key == groupingName).Select(r => int.Parse(r.Value)).ToArray();
        }

        public void UpdateCompanyAccountingPackage(string key, int parentCompanyId, string version, string groupingName)
        {
            Console.WriteLine("accounting package: company " + parentCompanyId + " runs " + groupingName + " " + version);
        }

        public void LogSqlServerVersion(string key, int parentCompanyID, string version)
        {
            Console.WriteLine("SQL Server of company " + parentCompanyID + ": " + version);
        }

        public bool GetPaystubTrialStatus(string key)
        {
            return false;
        }
    }
}
