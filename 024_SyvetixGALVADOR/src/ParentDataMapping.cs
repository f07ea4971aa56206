using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using GALVADORWebService = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Which data fields each looping entity of a spec (Companies, StateEmployees, Vendor1099MISC…) holds,
    /// from the service's field catalogue (the XmlDataProviderParentNode of each field).
    /// </summary>
    public static class ParentDataMapping
    {
        static DataProviderField[] _dataProviderFields;

        static readonly Dictionary<string, string[]> entityNodes = new Dictionary<string, string[]>
        {
            { "Companies", new[] { "Company", "CompanyNewHireInfo", "CompanyFederalW2Info", "Company1099Info", "Contact", "PaidPreparer", "ReturnSigner", "PaymentInfo", "Company941Info", "Company945Info", "Company940Info", "Company1094CInfo" } },
            { "StateCompanies", new[] { "Company", "Contact", "PaymentInfo", "CompanySutaInfo", "CompanyStateW2Info" } },
            { "LocalCompanies", new[] { "Company", "Contact", "PaymentInfo", "CompanyLocalW2Info" } },
            { "CanadaCompanies", new[] { "Company", "CompanyCanadaInfo", "Contact" } },
            { "Employees", new[] { "Employee", "FederalW2" } },
            { "1094CEmployees", new[] { "Employee", "Employee1095C" } },
            { "StateEmployees", new[] { "Employee", "Suta", "StateW2", "StateOther" } },
            { "State", new[] { "Suta", "StateW2", "StateOther" } },
            { "LocalEmployees", new[] { "Employee", "LocalW2", "LocalOther" } },
            { "Dependents", new[] { "Dependent", "Dependent1095C" } },
            { "Liabilities", new[] { "Liability" } },
            { "Payments", new[] { "Payment" } },
            { "PaymentHistories", new[] { "PaymentHistory" } },
            { "StateCreditReductions", new[] { "Company940StateCreditReduction" } },
            { "ScheduleRs", new[] { "Company940ScheduleR" } },
            { "Worksites", new[] { "Worksite" } },
            { "Vendor", new[] { "Vendor" } },
            { "Vendors", new[] { "Vendor" } },
            { "Recipients", new[] { "Recipient" } },
        };

        public static DataProviderField[] DataProviderFields
        {
            get
            {
                if (_dataProviderFields == null)
                    _dataProviderFields = GALVADORWebService.Client.GetAllDataProviderFields() ?? new DataProviderField[0];
                return _dataProviderFields;
            }
        }

        static IEnumerable<DataProviderField> FieldsOf(string entity)
        {
            string[] nodes;
            if (!entityNodes.TryGetValue(entity ?? "", out nodes))
            {
                // Vendor1099MISC → Vendor + Form1099Misc, RecipientT4 → Recipient + CanadaT4
                string owner = entity != null && entity.StartsWith("Recipient") ? "Recipient" : "Vendor";
                string form = (entity ?? "").Substring(Math.Min(owner.Length, (entity ?? "").Length)).Replace("-", "");
                return DataProviderFields.Where(f => f.XmlDataProviderParentNode == owner || (form.Length > 0 && f.XmlDataProviderParentNode != null && f.XmlDataProviderParentNode.Replace("-", "").EndsWith(form, StringComparison.OrdinalIgnoreCase)));
            }
            return DataProviderFields.Where(f => nodes.Contains(f.XmlDataProviderParentNode));
        }

        public static List<string> GetAvailableColumnsFor(string loopEntityName)
        {
            return FieldsOf(loopEntityName).Select(f => f.Name).Distinct().ToList();
        }

        public static string GetTypeFor(string entity, string field)
        {
            var f = FieldsOf(entity).FirstOrDefault(d => d.Name == field) ?? DataProviderFields.FirstOrDefault(d => d.Name == field);
            return f == null ? "System.String" : f.DataType;
        }

        public static int GetOrderFor(string entity, string field)
        {
            return Array.FindIndex(DataProviderFields, d => d.Name == field);
        }
    }
}
