/*
 * Implements IDataProvider's totals and counts on top of row sources that subclasses supply, where
 * each row is a dictionary of column name to value. Each Total, Count or Sum method calls its
 * matching source again and folds the returned rows. Column totals add decimals read with
 * GetDecimal, column counts apply HasValue's per-type rule, and date windows include both ends.
 * Nothing is cached, so repeating a total repeats the subclass's enumeration. Two sources have
 * defaults: Canadian companies reuse Companies, and 1042-S vendors are empty.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The base of the data providers: they give the rows, and every total and count is computed
    /// here from those rows.
    /// </summary>
    public abstract class TotalMyselfDataProvider : IDataProvider
    {
        /// <summary>
        /// Only the row sources are abstract. A subclass supplies data and inherits every total,
        /// and can still override any total because they are all virtual.
        /// </summary>
        public abstract IEnumerable<Dictionary<string, object>> Submitter { get; }
        public abstract IEnumerable<Dictionary<string, object>> SubmitterForCanada { get; }
        public abstract IEnumerable<Dictionary<string, object>> Companies { get; }
        /// <summary>
        /// Defaults to the same rows as Companies; a subclass overrides it only when Canadian
        /// companies come from elsewhere.
        /// </summary>
        public virtual IEnumerable<Dictionary<string, object>> CompaniesForCanada { get { return Companies; } }
        /// <summary>
        /// SubmissionParameterCollector matches EncryptedFields rows on FieldName and reads their
        /// KeyType. EParameters rows are matched on Name in EParameterRow below.
        /// </summary>
        public abstract IEnumerable<Dictionary<string, object>> EncryptedFields { get; }
        public abstract IEnumerable<Dictionary<string, object>> EParameters { get; }
        /// <summary>
        /// SubmissionParameterCollector asks for the state row using the second dash-separated part
        /// of the jurisdiction, and for the local row using that part plus the whole jurisdiction
        /// as localCode.
        /// </summary>
        public abstract IEnumerable<Dictionary<string, object>> SubmitterForState(string state);
        public abstract IEnumerable<Dictionary<string, object>> SubmitterForLocal(string state, string localCode);
        public abstract IEnumerable<Dictionary<string, object>> CompaniesForState(string state);
        public abstract IEnumerable<Dictionary<string, object>> CompaniesForLocal(string state, string localCode);
        /// <summary>
        /// These are two separate sources. Employees drives TotalEmployees and
        /// TotalNewHireEmployees; FederalEmployees drives the federal column totals, the federal
        /// column counts and the 1095-C count.
        /// </summary>
        public abstract IEnumerable<Dictionary<string, object>> Employees(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> FederalEmployees(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> Dependents(string companyID, string employeeID);
        public abstract IEnumerable<Dictionary<string, object>> EmployeeForState(string companyID, string employeeID, string state);
        public abstract IEnumerable<Dictionary<string, object>> EmployeesForState(string companyID, string state);
        public abstract IEnumerable<Dictionary<string, object>> EmployeeForLocal(string companyID, string employeeID, string state, string localCode, string municipalityCode);
        /// <summary>
        /// localCode and municipalityCode default to null here; the total and count methods pass
        /// their own values on unchanged.
        /// </summary>
        public abstract IEnumerable<Dictionary<string, object>> EmployeesForLocal(string companyID, string state, string localCode = null, string municipalityCode = null);
        public abstract IEnumerable<Dictionary<string, object>> EmployeeForLocalOther(string companyID, string employeeID, string state, string localCode, string municipalityCode, string taxType);
        public abstract IEnumerable<Dictionary<string, object>> EmployeesForLocalOther(string companyID, string state, string localCode, string municipalityCode, string taxType);
        /// <summary>
        /// Each liability, payment and history source has a date-window variant taking start and
        /// end. The totals below call one or the other and do no date filtering of their own.
        /// </summary>
        public abstract IEnumerable<Dictionary<string, object>> Liabilities(string companyID, string jurisdiction, string type, string subType);
        public abstract IEnumerable<Dictionary<string, object>> LiabilitiesBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end);
        public abstract IEnumerable<Dictionary<string, object>> Payments(string companyID, string jurisdiction, string type, string subType);
        public abstract IEnumerable<Dictionary<string, object>> PaymentsBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end);
        public abstract IEnumerable<Dictionary<string, object>> PaymentHistories(string companyID, string jurisdiction, string type, string subType);
        public abstract IEnumerable<Dictionary<string, object>> PaymentHistoriesBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end);
        public abstract IEnumerable<Dictionary<string, object>> Company940StateCreditReductions(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> Company940ScheduleRs(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> Company1094COtherALEMembers(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> Worksites(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> WorkersCompensations(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> OverrideTotals(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> Vendors(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> Recipients(string companyID);
        /// <summary>
        /// T4, T4A and T5 recipient rows; each source feeds a row count, a column total and a
        /// column count below.
        /// </summary>
        public abstract IEnumerable<Dictionary<string, object>> RecipientT4s(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> RecipientT4As(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> RecipientT5s(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> Vendor1099Ss(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> Vendor1099Cs(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> Vendor1098s(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> Vendor1098Cs(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> Vendor1098Es(string companyID);
        public abstract IEnumerable<Dictionary<string, object>> Vendor1098Ts(string companyID);
        /// <summary>
        /// The only vendor source with a default: it returns no rows, so Total1042Ss,
        /// Total1042SColumn and Count1042SColumn give 0 unless a subclass overrides it.
        /// </summary>
        public virtual IEnumerable<Dictionary<string, object>> Vendor1042Ss(string companyID) { return new List<Dictionary<string, object>>(); }
        public abstract IEnumerable<Dictionary<string, object>> OverrideTotalsForState(string companyID, string state);
        /// <summary>
        /// These vendor forms are also narrowed by state, which the state-taking Total and Count
        /// methods pass straight through.
        /// </summary>
        public abstract IEnumerable<Dictionary<string, object>> Vendor1099Miscs(string companyID, string state);
        public abstract IEnumerable<Dictionary<string, object>> Vendor1099Divs(string companyID, string state);
        public abstract IEnumerable<Dictionary<string, object>> Vendor1099Ints(string companyID, string state);
        public abstract IEnumerable<Dictionary<string, object>> Vendor1099Oids(string companyID, string state);
        public abstract IEnumerable<Dictionary<string, object>> Vendor1099Patrs(string companyID, string state);
        public abstract IEnumerable<Dictionary<string, object>> Vendor1099Ks(string companyID, string state);
        public abstract IEnumerable<Dictionary<string, object>> Vendor1099Rs(string companyID, string state);
        public abstract IEnumerable<Dictionary<string, object>> Vendor1099Bs(string companyID, string state);
        public abstract IEnumerable<Dictionary<string, object>> VendorW2Gs(string companyID, string state);
        public abstract void SubmissionCompleted();

        public virtual int TotalEmployees(string companyID)
        {
            // Counts every row Employees returns, with no filter; TotalNewHireEmployees counts the
            // same rows only inside a date window.
            return Employees(companyID).Count();
        }

        public virtual int TotalFederalEmployees(string companyID)
        {
            // Counts all federal rows whatever they hold, whereas Total1095Cs counts only those
            // carrying 1095-C columns.
            return FederalEmployees(companyID).Count();
        }

        public virtual int TotalEmployeesForState(string companyID, string state)
        {
            return EmployeesForState(companyID, state).Count();
        }

        public virtual int TotalEmployeesForLocal(string companyID, string state, string localCode, string municipalityCode)
        {
            // Passes all four filters on as given; how a null localCode or municipalityCode
            // narrows the rows is up to the subclass.
            return EmployeesForLocal(companyID, state, localCode, municipalityCode).Count();
        }

        public virtual int TotalVendors(string companyID)
        {
            // Uses the plain Vendors source, not a sum of the per-form counts below.
            return Vendors(companyID).Count();
        }

        public virtual int TotalWorksites(string companyID)
        {
            return Worksites(companyID).Count();
        }

        public virtual int Total1095Cs(string companyID)
        {
            // Counts through FederalEmployeesWith1095C, so a row counts when it merely has an
            // EmployeeShareMonth column, even an empty one.
            return FederalEmployeesWith1095C(companyID).Count();
        }

        public virtual int Total1099Miscs(string companyID, string state)
        {
            // One row count per state-filtered form source; each equals the number of rows that
            // source returns for the company and state.
            return Vendor1099Miscs(companyID, state).Count();
        }

        public virtual int Total1099Divs(string companyID, string state)
        {
            return Vendor1099Divs(companyID, state).Count();
        }

        public virtual int Total1099Ints(string companyID, string state)
        {
            return Vendor1099Ints(companyID, state).Count();
        }

        public virtual int Total1099Patrs(string companyID, string state)
        {
            return Vendor1099Patrs(companyID, state).Count();
        }

        public virtual int Total1099Oids(string companyID, string state)
        {
            return Vendor1099Oids(companyID, state).Count();
        }

        public virtual int Total1099Bs(string companyID, string state)
        {
            return Vendor1099Bs(companyID, state).Count();
        }

        public virtual int Total1099Rs(string companyID, string state)
        {
            return Vendor1099Rs(companyID, state).Count();
        }

        public virtual int Total1099Ks(string companyID, string state)
        {
            return Vendor1099Ks(companyID, state).Count();
        }

        public virtual int TotalW2Gs(string companyID, string state)
        {
            return VendorW2Gs(companyID, state).Count();
        }

        public virtual int Total1099Ss(string companyID)
        {
            // These sources take only a company ID, so no state narrows the count.
            return Vendor1099Ss(companyID).Count();
        }

        public virtual int Total1099Cs(string companyID)
        {
            return Vendor1099Cs(companyID).Count();
        }

        public virtual int Total1098s(string companyID)
        {
            return Vendor1098s(companyID).Count();
        }

        public virtual int Total1098Cs(string companyID)
        {
            return Vendor1098Cs(companyID).Count();
        }

        public virtual int Total1098Es(string companyID)
        {
            return Vendor1098Es(companyID).Count();
        }

        public virtual int Total1098Ts(string companyID)
        {
            return Vendor1098Ts(companyID).Count();
        }

        public virtual int Total1042Ss(string companyID)
        {
            return Vendor1042Ss(companyID).Count();
        }

        public virtual int TotalRecipientT4s(string companyID)
        {
            // Canadian slip counts, one per row of each recipient source.
            return RecipientT4s(companyID).Count();
        }

        public virtual int TotalRecipientT4As(string companyID)
        {
            return RecipientT4As(companyID).Count();
        }

        public virtual int TotalRecipientT5s(string companyID)
        {
            return RecipientT5s(companyID).Count();
        }

        public virtual decimal TotalFederalEmployeeColumn(string companyID, string column)
        {
            // Column totals work the same way throughout: they add what GetDecimal reads for the
            // column from every row, and an empty source totals 0.
            return Sum(FederalEmployees(companyID), column);
        }

        public virtual decimal TotalEmployeesForStateColumn(string companyID, string state, string column)
        {
            return Sum(EmployeesForState(companyID, state), column);
        }

        public virtual decimal TotalEmployeesForLocalColumn(string companyID, string state, string localCode, string municipalityCode, string column)
        {
            // Sums every local row. TotalEmployeesForLocalPAColumn is the variant that first
            // removes the exempt locals.
            return Sum(EmployeesForLocal(companyID, state, localCode, municipalityCode), column);
        }

        public virtual decimal TotalEmployeesForLocalOtherColumn(string companyID, string state, string localCode, string municipalityCode, string taxType, string column)
        {
            // Local-other rows are narrowed further by taxType, which the source applies.
            return Sum(EmployeesForLocalOther(companyID, state, localCode, municipalityCode, taxType), column);
        }

        public virtual decimal Total1099MiscColumn(string companyID, string state, string column)
        {
            // For example, three 1099-MISC rows for the state holding 100, 250.50 and 0 in the
            // column total 350.50.
            return Sum(Vendor1099Miscs(companyID, state), column);
        }

        public virtual decimal Total1099DivColumn(string companyID, string state, string column)
        {
            return Sum(Vendor1099Divs(companyID, state), column);
        }

        public virtual decimal Total1099IntColumn(string companyID, string state, string column)
        {
            return Sum(Vendor1099Ints(companyID, state), column);
        }

        public virtual decimal Total1099OidColumn(string companyID, string state, string column)
        {
            return Sum(Vendor1099Oids(companyID, state), column);
        }

        public virtual decimal Total1099PatrColumn(string companyID, string state, string column)
        {
            return Sum(Vendor1099Patrs(companyID, state), column);
        }

        public virtual decimal Total1099RColumn(string companyID, string state, string column)
        {
            return Sum(Vendor1099Rs(companyID, state), column);
        }

        public virtual decimal Total1099KColumn(string companyID, string state, string column)
        {
            return Sum(Vendor1099Ks(companyID, state), column);
        }

        public virtual decimal Total1099BColumn(string companyID, string state, string column)
        {
            return Sum(Vendor1099Bs(companyID, state), column);
        }

        public virtual decimal TotalW2GColumn(string companyID, string state, string column)
        {
            return Sum(VendorW2Gs(companyID, state), column);
        }

        public virtual decimal Total1099SColumn(string companyID, string column)
        {
            // Company-wide form totals, summed the same way over rows that no state narrows.
            return Sum(Vendor1099Ss(companyID), column);
        }

        public virtual decimal Total1099CColumn(string companyID, string column)
        {
            return Sum(Vendor1099Cs(companyID), column);
        }

        public virtual decimal Total1098Column(string companyID, string column)
        {
            return Sum(Vendor1098s(companyID), column);
        }

        public virtual decimal Total1098CColumn(string companyID, string column)
        {
            return Sum(Vendor1098Cs(companyID), column);
        }

        public virtual decimal Total1098EColumn(string companyID, string column)
        {
            return Sum(Vendor1098Es(companyID), column);
        }

        public virtual decimal Total1098TColumn(string companyID, string column)
        {
            return Sum(Vendor1098Ts(companyID), column);
        }

        public virtual decimal Total1042SColumn(string companyID, string column)
        {
            return Sum(Vendor1042Ss(companyID), column);
        }

        public virtual decimal TotalRecipientT4Column(string companyID, string column)
        {
            return Sum(RecipientT4s(companyID), column);
        }

        public virtual decimal TotalRecipientT4AColumn(string companyID, string column)
        {
            return Sum(RecipientT4As(companyID), column);
        }

        public virtual decimal TotalRecipientT5Column(string companyID, string column)
        {
            return Sum(RecipientT5s(companyID), column);
        }

        public virtual decimal Total940StateCreditReductionColumn(string companyID, string column)
        {
            // Company-level 940 rows; for example, two credit-reduction rows holding 40 and 60 in
            // the column total 100.
            return Sum(Company940StateCreditReductions(companyID), column);
        }

        public virtual decimal Total940ScheduleRColumn(string companyID, string column)
        {
            return Sum(Company940ScheduleRs(companyID), column);
        }

        public virtual int CountFederalEmployeeColumn(string companyID, string column)
        {
            // Column counts count the rows whose column holds a value by HasValue, not all rows.
            // For example, five federal employees where two hold 0 in the column count 3.
            return Count(FederalEmployees(companyID), column);
        }

        public virtual int CountEmployeesForLocalColumn(string companyID, string state, string localCode, string municipalityCode, string column)
        {
            // Like its total, this counts over every local row; the PA variant drops exempt locals
            // first.
            return Count(EmployeesForLocal(companyID, state, localCode, municipalityCode), column);
        }

        public virtual int CountEmployeesForLocalOtherColumn(string companyID, string state, string localCode, string municipalityCode, string taxType, string column)
        {
            return Count(EmployeesForLocalOther(companyID, state, localCode, municipalityCode, taxType), column);
        }

        public virtual int Count1099MiscColumn(string companyID, string state, string column)
        {
            // Same rule for every form: a row whose column is false, zero, negative, blank text or
            // missing is left out.
            return Count(Vendor1099Miscs(companyID, state), column);
        }

        public virtual int Count1099DivColumn(string companyID, string state, string column)
        {
            return Count(Vendor1099Divs(companyID, state), column);
        }

        public virtual int Count1099IntColumn(string companyID, string state, string column)
        {
            return Count(Vendor1099Ints(companyID, state), column);
        }

        public virtual int Count1099OidColumn(string companyID, string state, string column)
        {
            return Count(Vendor1099Oids(companyID, state), column);
        }

        public virtual int Count1099PatrColumn(string companyID, string state, string column)
        {
            return Count(Vendor1099Patrs(companyID, state), column);
        }

        public virtual int Count1099RColumn(string companyID, string state, string column)
        {
            return Count(Vendor1099Rs(companyID, state), column);
        }

        public virtual int Count1099KColumn(string companyID, string state, string column)
        {
            return Count(Vendor1099Ks(companyID, state), column);
        }

        public virtual int Count1099BColumn(string companyID, string state, string column)
        {
            return Count(Vendor1099Bs(companyID, state), column);
        }

        public virtual int CountW2GColumn(string companyID, string state, string column)
        {
            return Count(VendorW2Gs(companyID, state), column);
        }

        public virtual int Count1099SColumn(string companyID, string column)
        {
            // Company-wide forms are counted exactly like the state-filtered ones.
            return Count(Vendor1099Ss(companyID), column);
        }

        public virtual int Count1099CColumn(string companyID, string column)
        {
            return Count(Vendor1099Cs(companyID), column);
        }

        public virtual int Count1098Column(string companyID, string column)
        {
            return Count(Vendor1098s(companyID), column);
        }

        public virtual int Count1098CColumn(string companyID, string column)
        {
            return Count(Vendor1098Cs(companyID), column);
        }

        public virtual int Count1098EColumn(string companyID, string column)
        {
            return Count(Vendor1098Es(companyID), column);
        }

        public virtual int Count1098TColumn(string companyID, string column)
        {
            return Count(Vendor1098Ts(companyID), column);
        }

        public virtual int Count1042SColumn(string companyID, string column)
        {
            return Count(Vendor1042Ss(companyID), column);
        }

        public virtual int CountRecipientT4Column(string companyID, string column)
        {
            return Count(RecipientT4s(companyID), column);
        }

        public virtual int CountRecipientT4AColumn(string companyID, string column)
        {
            return Count(RecipientT4As(companyID), column);
        }

        public virtual int CountRecipientT5Column(string companyID, string column)
        {
            return Count(RecipientT5s(companyID), column);
        }

        public virtual int Count940StateCreditReductionColumn(string companyID, string column)
        {
            return Count(Company940StateCreditReductions(companyID), column);
        }

        public virtual int Count940ScheduleRColumn(string companyID, string column)
        {
            return Count(Company940ScheduleRs(companyID), column);
        }

        public virtual int CountEmployeesForStateColumn(string companyID, string state, string column, string additionalColumn = null)
        {
            // Counts each row once even when both columns hold values. For rows (set, empty),
            // (empty, set) and (set, set), the count is 3 with an additional column and 2 without
            // one.
            return EmployeesForState(companyID, state).Count(row => HasValue(row, column) || (additionalColumn != null && HasValue(row, additionalColumn)));
        }

        public virtual int TotalCompanies()
        {
            // Counts only the Companies rows; the Canadian, state and local company sources do not
            // add to it.
            return Companies.Count();
        }

        public virtual int TotalNewHireEmployees(string companyID, DateTime start, DateTime end)
        {
            // A row counts once if its HireDate or its RehireDate falls in the window, so an
            // employee hired and rehired inside the same window is still counted once.
            return Employees(companyID).Count(row => IsBetween(row, "HireDate", start, end) || IsBetween(row, "RehireDate", start, end));
        }

        public virtual decimal TotalLiability(string companyID, string jurisdiction, string type, string subType = null)
        {
            // Sums LiabilityAmount. subType defaults to null and is passed on, so how null narrows
            // the liabilities depends on the source.
            return Sum(Liabilities(companyID, jurisdiction, type, subType), "LiabilityAmount");
        }

        public virtual decimal TotalLiabilityBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end)
        {
            // The source applies the date window; this method only sums LiabilityAmount.
            return Sum(LiabilitiesBetweenDates(companyID, jurisdiction, type, subType, start, end), "LiabilityAmount");
        }

        public virtual decimal TotalPayment(string companyID, string jurisdiction, string type, string subType)
        {
            // Payments and payment histories both sum PaymentAmount, each from its own source.
            return Sum(Payments(companyID, jurisdiction, type, subType), "PaymentAmount");
        }

        public virtual decimal TotalPaymentBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end)
        {
            return Sum(PaymentsBetweenDates(companyID, jurisdiction, type, subType, start, end), "PaymentAmount");
        }

        public virtual decimal TotalPaymentHistory(string companyID, string jurisdiction, string type = null, string subType = null)
        {
            // Here type and subType default to null, unlike TotalPayment, where both must be
            // given.
            return Sum(PaymentHistories(companyID, jurisdiction, type, subType), "PaymentAmount");
        }

        public virtual decimal TotalPaymentHistoryBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end)
        {
            return Sum(PaymentHistoriesBetweenDates(companyID, jurisdiction, type, subType, start, end), "PaymentAmount");
        }

        public virtual decimal TotalSubjectWages(string companyID, string jurisdiction, string type, string subType)
        {
            // Reads the same liability rows as TotalLiability but adds SubjectWages instead. For
            // example, one row with LiabilityAmount 62 and SubjectWages 1000 gives 62 there and
            // 1000 here.
            return Sum(Liabilities(companyID, jurisdiction, type, subType), "SubjectWages");
        }

        public virtual decimal TotalSubjectWagesBetweenDates(string companyID, string jurisdiction, string type, string subType, DateTime start, DateTime end)
        {
            // Date-window form of the subject-wages total, over LiabilitiesBetweenDates.
            return Sum(LiabilitiesBetweenDates(companyID, jurisdiction, type, subType, start, end), "SubjectWages");
        }

        public virtual decimal GetEParameterDecimal(string name)
        {
            // Reads Value from the first EParameters row with this Name. An unknown name reads
            // from an empty row, so the result is whatever GetDecimal gives for a missing key.
            return EParameterRow(name).GetDecimal("Value");
        }

        public virtual bool GetEParameterBoolean(string name)
        {
            // Same lookup as GetEParameterDecimal; an unknown name reads Value from an empty row
            // through GetBoolean.
            return EParameterRow(name).GetBoolean("Value");
        }

        /// <summary>
        /// Employees with 1095-C data: any EmployeeShareMonth column.
        /// </summary>
        private IEnumerable<Dictionary<string, object>> FederalEmployeesWith1095C(string companyID)
        {
            // Checks column names only, by ordinal substring: a key such as EmployeeShareMonthJan
            // qualifies even when its value is null or zero.
            return FederalEmployees(companyID).Where(row => row.Keys.Any(k => k.Contains("EmployeeShareMonth")));
        }

        /// <summary>
        /// Local column totals for PA that leave out the locals exempt from Act 32 (Philadelphia).
        /// </summary>
        public virtual decimal TotalEmployeesForLocalPAColumn(string companyID, string state, string localCode, string municipalityCode, string column)
        {
            // Each row's LocalCode, read with GetString, is looked up in PaAct32ExemptLocals. Rows
            // found there are dropped, and the rest sum as in TotalEmployeesForLocalColumn.
            return Sum(EmployeesForLocal(companyID, state, localCode, municipalityCode).Where(e => !LoopingMethodHelper.PaAct32ExemptLocals.Contains(e.GetString("LocalCode"))), column);
        }

        public virtual int CountEmployeesForLocalPAColumn(string companyID, string state, string localCode, string municipalityCode, string column)
        {
            // Applies the same filter as the PA total, then counts the rows that hold a value in
            // the column.
            return Count(EmployeesForLocal(companyID, state, localCode, municipalityCode).Where(e => !LoopingMethodHelper.PaAct32ExemptLocals.Contains(e.GetString("LocalCode"))), column);
        }

        private static decimal Sum(IEnumerable<Dictionary<string, object>> rows, string column)
        {
            // No rows give 0, and a sum beyond the decimal range throws OverflowException.
            return rows.Sum(row => row.GetDecimal(column));
        }

        /// <summary>
        /// Counts the rows whose column holds something: a bool that is true, a number above zero,
        /// a date or a text with a value.
        /// </summary>
        private static int Count(IEnumerable<Dictionary<string, object>> rows, string column)
        {
            // A column absent from every row counts as empty, so the result is 0.
            return rows.Count(row => HasValue(row, column));
        }

        private static bool HasValue(Dictionary<string, object> row, string column)
        {
            // A missing key becomes null, which fails every test below.
            object value = row.ContainsKey(column) ? row[column] : null;
            if (value is bool) return (bool)value;
            // Zero and negative numbers count as empty: a decimal of -5 or 0 is not counted, but
            // 0.01 is.
            if (value is decimal) return (decimal)value > 0;
            if (value is int) return (int)value > 0;
            // Any DateTime counts except DateTime.MinValue.
            if (value is DateTime) return (DateTime)value != DateTime.MinValue;
            // Other types fall back to their text: a long or double 0 gives "0" and counts, while
            // null, "" or "  " do not.
            return value != null && value.ToString().Trim().Length > 0;
        }

        private static bool IsBetween(Dictionary<string, object> row, string column, DateTime start, DateTime end)
        {
            // Both ends are inclusive. A missing column, or a value that is not a DateTime such as
            // a date held as text, never matches.
            return row.ContainsKey(column) && row[column] is DateTime && start <= (DateTime)row[column] && (DateTime)row[column] <= end;
        }

        private Dictionary<string, object> EParameterRow(string name)
        {
            // The first row whose Name equals the given name exactly is used. With no match an
            // empty row is returned, so callers never receive null.
            return EParameters.FirstOrDefault(row => row.GetString("Name") == name) ?? new Dictionary<string, object>();
        }
    }
}
