/*
 * Declares the contract between the e-file engine and its payroll source as one interface, with no
 * implementation in this document. Its members come in parallel families: row sets per scope, an
 * int row count for most of those scopes, decimal column totals and int column counts that take
 * the same scope plus a column name, and lump totals for liabilities, payments and subject wages.
 * Federal, state and local scopes narrow by adding parameters, and BetweenDates variants add a
 * start and end date to an undated form.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The payroll as the e-file engine reads it: row sets (each row a dictionary of column name to
    /// typed value) and totals and counts over them. A null or empty companyID means every company.
    /// </summary>
    public interface IDataProvider
    {
        /// <summary>
        /// Properties take no arguments, so these sets cannot be narrowed; the ForState and
        /// ForLocal methods below are the narrowed forms of Submitter and Companies.
        /// </summary>
        IEnumerable<Dictionary<string, object>> Submitter { get; }
        /// <summary>
        /// The Canada forms are separate sets beside the plain ones rather than a parameter on
        /// them.
        /// </summary>
        IEnumerable<Dictionary<string, object>> SubmitterForCanada { get; }
        IEnumerable<Dictionary<string, object>> Companies { get; }
        IEnumerable<Dictionary<string, object>> CompaniesForCanada { get; }
        IEnumerable<Dictionary<string, object>> EncryptedFields { get; }
        /// <summary>
        /// These are the rows behind GetEParameterDecimal and GetEParameterBoolean further down,
        /// which look values up by name.
        /// </summary>
        IEnumerable<Dictionary<string, object>> EParameters { get; }
        IEnumerable<Dictionary<string, object>> SubmitterForState(string state);
        /// <summary>
        /// Every ForLocal member takes a state as well as the local code, so a local scope is
        /// always given together with its state.
        /// </summary>
        IEnumerable<Dictionary<string, object>> SubmitterForLocal(string state, string localCode);
        IEnumerable<Dictionary<string, object>> CompaniesForState(string state);
        IEnumerable<Dictionary<string, object>> CompaniesForLocal(string state, string localCode);
        IEnumerable<Dictionary<string, object>> Employees(string companyID);
        IEnumerable<Dictionary<string, object>> FederalEmployees(string companyID);
        /// <summary>
        /// Dependents need both a company and an employee ID, so reading them takes one call per
        /// employee.
        /// </summary>
        IEnumerable<Dictionary<string, object>> Dependents(string companyID, string employeeID);
        /// <summary>
        /// The singular Employee members still return an IEnumerable, so one employee may yield
        /// zero or several rows; callers should not assume exactly one.
        /// </summary>
        IEnumerable<Dictionary<string, object>> EmployeeForState(string companyID, string employeeID, string state);
        IEnumerable<Dictionary<string, object>> EmployeesForState(string companyID, string state);
        IEnumerable<Dictionary<string, object>> EmployeeForLocal(string companyID, string employeeID, string state, string localCode, string municipalityCode);
        /// <summary>
        /// localCode and municipalityCode default to null only on this member. Defaults on an
        /// interface are taken from the static type at the call site, so calls through
        /// IDataProvider get null even if an implementation declares other defaults, and a changed
        /// default reaches a caller only when that caller is recompiled.
        /// </summary>
        IEnumerable<Dictionary<string, object>> EmployeesForLocal(string companyID, string state, string localCode = null, string municipalityCode = null);
        /// <summary>
        /// The Other variants add a taxType to the local scope; the matching column total and
        /// column count below take the same five arguments followed by a column name.
        /// </summary>
        IEnumerable<Dictionary<string, object>> EmployeeForLocalOther(string companyID, string employeeID, string state, string localCode, string municipalityCode, string taxType);
        IEnumerable<Dictionary<string, object>> EmployeesForLocalOther(string companyID, string state, string localCode, string municipalityCode, string taxType);
        /// <summary>
        /// Liabilities, Payments and PaymentHistories share the argument order companyID,
        /// jurisdiction, type, subType. Each has a BetweenDates twin that appends start and end,
        /// and how the range bounds are treated is left to the implementation.
        /// </summary>
        IEnumerable<Dictionary<string, object>> Liabilities(string companyID, string jurisdiction, string type, string subType);
        IEnumerable<Dictionary<string, object>> LiabilitiesBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end);
        IEnumerable<Dictionary<string, object>> Payments(string companyID, string jurisdiction, string type, string subType);
        IEnumerable<Dictionary<string, object>> PaymentsBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end);
        IEnumerable<Dictionary<string, object>> PaymentHistories(string companyID, string jurisdiction, string type, string subType);
        IEnumerable<Dictionary<string, object>> PaymentHistoriesBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end);
        IEnumerable<Dictionary<string, object>> Company940StateCreditReductions(string companyID);
        IEnumerable<Dictionary<string, object>> Company940ScheduleRs(string companyID);
        IEnumerable<Dictionary<string, object>> Company1094COtherALEMembers(string companyID);
        IEnumerable<Dictionary<string, object>> Worksites(string companyID);
        IEnumerable<Dictionary<string, object>> WorkersCompensations(string companyID);
        IEnumerable<Dictionary<string, object>> OverrideTotals(string companyID);
        IEnumerable<Dictionary<string, object>> Vendors(string companyID);
        IEnumerable<Dictionary<string, object>> Recipients(string companyID);
        IEnumerable<Dictionary<string, object>> RecipientT4s(string companyID);
        IEnumerable<Dictionary<string, object>> RecipientT4As(string companyID);
        IEnumerable<Dictionary<string, object>> RecipientT5s(string companyID);
        /// <summary>
        /// These form sets take only companyID, while Vendor1099Miscs through VendorW2Gs below also
        /// take a state; the Total and Count members for each form follow the same split.
        /// </summary>
        IEnumerable<Dictionary<string, object>> Vendor1099Ss(string companyID);
        IEnumerable<Dictionary<string, object>> Vendor1099Cs(string companyID);
        IEnumerable<Dictionary<string, object>> Vendor1098s(string companyID);
        IEnumerable<Dictionary<string, object>> Vendor1098Cs(string companyID);
        IEnumerable<Dictionary<string, object>> Vendor1098Es(string companyID);
        IEnumerable<Dictionary<string, object>> Vendor1098Ts(string companyID);
        IEnumerable<Dictionary<string, object>> Vendor1042Ss(string companyID);
        IEnumerable<Dictionary<string, object>> OverrideTotalsForState(string companyID, string state);
        IEnumerable<Dictionary<string, object>> Vendor1099Miscs(string companyID, string state);
        IEnumerable<Dictionary<string, object>> Vendor1099Divs(string companyID, string state);
        IEnumerable<Dictionary<string, object>> Vendor1099Ints(string companyID, string state);
        IEnumerable<Dictionary<string, object>> Vendor1099Oids(string companyID, string state);
        IEnumerable<Dictionary<string, object>> Vendor1099Patrs(string companyID, string state);
        IEnumerable<Dictionary<string, object>> Vendor1099Ks(string companyID, string state);
        IEnumerable<Dictionary<string, object>> Vendor1099Rs(string companyID, string state);
        IEnumerable<Dictionary<string, object>> Vendor1099Bs(string companyID, string state);
        IEnumerable<Dictionary<string, object>> VendorW2Gs(string companyID, string state);
        /// <summary>
        /// The only member with no result; nothing in the interface enforces when it is called
        /// relative to the readers.
        /// </summary>
        void SubmissionCompleted();
        /// <summary>
        /// The int Total members return row counts, while the decimal Total...Column members
        /// further down return a total of one named column, so the word Total alone does not tell
        /// which kind a member returns; check its return type.
        /// </summary>
        int TotalEmployees(string companyID);
        int TotalFederalEmployees(string companyID);
        int TotalEmployeesForState(string companyID, string state);
        int TotalEmployeesForLocal(string companyID, string state, string localCode, string municipalityCode);
        int TotalVendors(string companyID);
        int TotalWorksites(string companyID);
        int Total1095Cs(string companyID);
        int Total1099Miscs(string companyID, string state);
        int Total1099Divs(string companyID, string state);
        int Total1099Ints(string companyID, string state);
        int Total1099Patrs(string companyID, string state);
        int Total1099Oids(string companyID, string state);
        int Total1099Bs(string companyID, string state);
        int Total1099Rs(string companyID, string state);
        int Total1099Ks(string companyID, string state);
        int TotalW2Gs(string companyID, string state);
        int Total1099Ss(string companyID);
        int Total1099Cs(string companyID);
        int Total1098s(string companyID);
        int Total1098Cs(string companyID);
        int Total1098Es(string companyID);
        int Total1098Ts(string companyID);
        int Total1042Ss(string companyID);
        int TotalRecipientT4s(string companyID);
        int TotalRecipientT4As(string companyID);
        int TotalRecipientT5s(string companyID);
        /// <summary>
        /// column names a key in the row dictionaries, and the total comes back as decimal whatever
        /// type that column holds in the rows.
        /// </summary>
        decimal TotalFederalEmployeeColumn(string companyID, string column);
        decimal TotalEmployeesForStateColumn(string companyID, string state, string column);
        decimal TotalEmployeesForLocalColumn(string companyID, string state, string localCode, string municipalityCode, string column);
        decimal TotalEmployeesForLocalOtherColumn(string companyID, string state, string localCode, string municipalityCode, string taxType, string column);
        decimal Total1099MiscColumn(string companyID, string state, string column);
        decimal Total1099DivColumn(string companyID, string state, string column);
        decimal Total1099IntColumn(string companyID, string state, string column);
        decimal Total1099OidColumn(string companyID, string state, string column);
        decimal Total1099PatrColumn(string companyID, string state, string column);
        decimal Total1099RColumn(string companyID, string state, string column);
        decimal Total1099KColumn(string companyID, string state, string column);
        decimal Total1099BColumn(string companyID, string state, string column);
        decimal TotalW2GColumn(string companyID, string state, string column);
        decimal Total1099SColumn(string companyID, string column);
        decimal Total1099CColumn(string companyID, string column);
        decimal Total1098Column(string companyID, string column);
        decimal Total1098CColumn(string companyID, string column);
        decimal Total1098EColumn(string companyID, string column);
        decimal Total1098TColumn(string companyID, string column);
        decimal Total1042SColumn(string companyID, string column);
        decimal TotalRecipientT4Column(string companyID, string column);
        decimal TotalRecipientT4AColumn(string companyID, string column);
        decimal TotalRecipientT5Column(string companyID, string column);
        decimal Total940StateCreditReductionColumn(string companyID, string column);
        decimal Total940ScheduleRColumn(string companyID, string column);
        /// <summary>
        /// Count...Column members return int and take the same scope arguments as the matching
        /// Total...Column member.
        /// </summary>
        int CountFederalEmployeeColumn(string companyID, string column);
        int CountEmployeesForLocalColumn(string companyID, string state, string localCode, string municipalityCode, string column);
        int CountEmployeesForLocalOtherColumn(string companyID, string state, string localCode, string municipalityCode, string taxType, string column);
        int Count1099MiscColumn(string companyID, string state, string column);
        int Count1099DivColumn(string companyID, string state, string column);
        int Count1099IntColumn(string companyID, string state, string column);
        int Count1099OidColumn(string companyID, string state, string column);
        int Count1099PatrColumn(string companyID, string state, string column);
        int Count1099RColumn(string companyID, string state, string column);
        int Count1099KColumn(string companyID, string state, string column);
        int Count1099BColumn(string companyID, string state, string column);
        int CountW2GColumn(string companyID, string state, string column);
        int Count1099SColumn(string companyID, string column);
        int Count1099CColumn(string companyID, string column);
        int Count1098Column(string companyID, string column);
        int Count1098CColumn(string companyID, string column);
        int Count1098EColumn(string companyID, string column);
        int Count1098TColumn(string companyID, string column);
        int Count1042SColumn(string companyID, string column);
        int CountRecipientT4Column(string companyID, string column);
        int CountRecipientT4AColumn(string companyID, string column);
        int CountRecipientT5Column(string companyID, string column);
        int Count940StateCreditReductionColumn(string companyID, string column);
        int Count940ScheduleRColumn(string companyID, string column);
        /// <summary>
        /// additionalColumn defaults to null, and this is the only Count...Column member with a
        /// second column; as with every default here, the call site's static type supplies the
        /// value.
        /// </summary>
        int CountEmployeesForStateColumn(string companyID, string state, string column, string additionalColumn = null);
        /// <summary>
        /// Takes no companyID, so unlike the other totals it cannot be narrowed to one company.
        /// </summary>
        int TotalCompanies();
        /// <summary>
        /// start and end are both required here, and there is no undated form of this count.
        /// </summary>
        int TotalNewHireEmployees(string companyID, DateTime start, DateTime end);
        /// <summary>
        /// subType is optional in TotalLiability; TotalPayment requires it, and TotalPaymentHistory
        /// makes type optional too.
        /// </summary>
        decimal TotalLiability(string companyID, string jurisdiction, string type, string subType = null);
        decimal TotalLiabilityBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end);
        decimal TotalPayment(string companyID, string jurisdiction, string type, string subType);
        decimal TotalPaymentBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end);
        decimal TotalPaymentHistory(string companyID, string jurisdiction, string type = null, string subType = null);
        decimal TotalPaymentHistoryBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end);
        /// <summary>
        /// Subject wages have a total and a BetweenDates total but no row set of their own in this
        /// interface.
        /// </summary>
        decimal TotalSubjectWages(string companyID, string jurisdiction, string type, string subType);
        decimal TotalSubjectWagesBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end);
        /// <summary>
        /// The getters return a plain decimal and bool, so a missing name cannot come back as null;
        /// how it is reported is left to the implementation.
        /// </summary>
        decimal GetEParameterDecimal(string name);
        bool GetEParameterBoolean(string name);
        /// <summary>
        /// The PA variants take the same arguments as TotalEmployeesForLocalColumn and
        /// CountEmployeesForLocalColumn, with no taxType. Because they are separate members, an
        /// implementation can compute a PA local scope differently.
        /// </summary>
        decimal TotalEmployeesForLocalPAColumn(string companyID, string state, string localCode, string municipalityCode, string column);
        int CountEmployeesForLocalPAColumn(string companyID, string state, string localCode, string municipalityCode, string column);
    }
}
