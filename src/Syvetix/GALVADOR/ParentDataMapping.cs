/*
 * Maps a looping entity name to the payroll XML parent nodes its rows come from, then keeps the
 * catalogue fields whose parent node is one of those. Entities are looked up in a fixed table
 * first, then by a Vendor or Recipient prefix rule, and anything else gets no nodes. The field
 * catalogue is fetched from the web service on first use and cached. The three public queries
 * share that filtering and return column names, a field's data type or its catalogue position.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
    using GALVADORWebService = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService;

    /// <summary>
    /// Which fields of the field catalogue each looping entity of a spec (Companies, StateEmployees,
    /// Vendor1099MISC, ...) offers: the fields of the payroll XML nodes its rows are made of.
    /// </summary>
    public static class ParentDataMapping
    {
        /// <summary>
        /// Filled on the first read of DataProviderFields and shared by every query, so the indexes
        /// from GetOrderFor refer to this array.
        /// </summary>
        private static DataProviderField[] _dataProviderFields;

        private static readonly string[] CompanyNodes = { "Company", "CompanyNewHireInfo", "CompanyFederalW2Info", "Company1099Info", "CompanyCanadaInfo", "Contact", "PaidPreparer", "ReturnSigner", "PaymentInfo", "Company941Info", "Company945Info", "Company940Info", "Company1094CInfo" };
        private static readonly string[] EmployeeNodes = { "Employee", "FederalW2", "Employee1095C" };

        /// <summary>
        /// Keys match case-insensitively. State and local entities reuse the company or employee
        /// lists and add their own nodes; for example, StateCompanies is the 13 company nodes plus
        /// CompanySutaInfo and CompanyStateW2Info.
        /// </summary>
        private static readonly Dictionary<string, string[]> EntityNodes = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "Companies", CompanyNodes },
            { "CanadaCompanies", CompanyNodes },
            { "StateCompanies", CompanyNodes.Concat(new[] { "CompanySutaInfo", "CompanyStateW2Info" }).ToArray() },
            { "LocalCompanies", CompanyNodes.Concat(new[] { "CompanyLocalW2Info" }).ToArray() },
            { "Employees", EmployeeNodes },
            { "1094CEmployees", EmployeeNodes },
            { "StateEmployees", EmployeeNodes.Concat(new[] { "Suta", "StateW2", "StateOther" }).ToArray() },
            { "State", EmployeeNodes.Concat(new[] { "Suta", "StateW2", "StateOther" }).ToArray() },
            { "LocalEmployees", EmployeeNodes.Concat(new[] { "LocalW2", "LocalOther" }).ToArray() },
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
                // The catalogue is fetched once; if the call yields null, the next read asks
                // again.
                if (_dataProviderFields == null)
                {
                    _dataProviderFields = GALVADORWebService.Client.GetAllDataProviderFields();
                }
                return _dataProviderFields;
            }
        }

        /// <summary>
        /// Vendor1099MISC is a vendor with its Form1099Misc node, RecipientT4 a recipient with its
        /// CanadaT4 node.
        /// </summary>
        private static string[] NodesFor(string entity)
        {
            if (EntityNodes.ContainsKey(entity))
            {
                return EntityNodes[entity];
            }
            // This prefix test is case-sensitive, unlike the table: Vendor1099MISC gives Vendor
            // and Form1099MISC, while vendor1099MISC falls through to no nodes.
            if (entity.StartsWith("Vendor"))
            {
                return new[] { "Vendor", "Form" + entity.Substring("Vendor".Length) };
            }
            if (entity.StartsWith("Recipient"))
            {
                return new[] { "Recipient", "Canada" + entity.Substring("Recipient".Length) };
            }
            // An unknown entity offers no fields, so it gets an empty column list, a null type and
            // an order of -1.
            return new string[0];
        }

        private static IEnumerable<DataProviderField> FieldsFor(string entity)
        {
            var nodes = NodesFor(entity);
            // Parent nodes compare case-insensitively, so a field name listed under two of the
            // entity's nodes shows up twice here.
            return DataProviderFields.Where(f => nodes.Any(n => string.Equals(n, f.XmlDataProviderParentNode, StringComparison.OrdinalIgnoreCase)));
        }

        public static List<string> GetAvailableColumnsFor(string loopEntityName)
        {
            // Distinct leaves each name once, even when several of the entity's nodes carry it.
            return FieldsFor(loopEntityName).Select(f => f.Name).Distinct().ToList();
        }

        public static string GetTypeFor(string entity, string field)
        {
            // Names compare exactly. When several fields match, the first in catalogue order gives
            // the type; no match gives null.
            return FieldsFor(entity).Where(f => f.Name == field).Select(f => f.DataType).FirstOrDefault();
        }

        /// <summary>
        /// The field's place in the catalogue; -1 if the entity does not offer it.
        /// </summary>
        public static int GetOrderFor(string entity, string field)
        {
            var match = FieldsFor(entity).FirstOrDefault(f => f.Name == field);
            // This indexes the same cached array, so a field found at catalogue position 7 returns
            // 7.
            return match == null ? -1 : Array.IndexOf(DataProviderFields, match);
        }
    }
}
