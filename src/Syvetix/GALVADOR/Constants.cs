/*
 * Shared names for the state unemployment totalers: the atlas type, jurisdiction codes, payroll
 * column and parameter names, liability sub-types, and the TotalType each reported total maps to.
 * Several constants alias the values in AtlasTypes and RetrieveSpecialLine, so both spellings
 * always compile to the same text.
 */
namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Names shared by the state unemployment totalers: atlas type, jurisdictions, payroll columns,
    /// liability sub-types and the TotalType of each total they report.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Aliases AtlasTypes.Unemployment, so the two can never disagree.
        /// </summary>
        public const string ATLAS_TYPE_UNEMPLOYMENT = AtlasTypes.Unemployment;
        /// <summary>
        /// Codes take the "US-" plus state form, the same shape the holiday lookup splits on "-".
        /// </summary>
        public const string JURISDICTION_MO = "US-MO";
        public const string JURISDICTION_MS = "US-MS";
        public const string JURISDICTION_MT = "US-MT";
        public const string JURISDICTION_ND = "US-ND";
        public const string JURISDICTION_NE = "US-NE";
        public const string JURISDICTION_NH = "US-NH";

        public const string COLUMN_COMPANY_ID = "CompanyID";
        public const string COLUMN_COMPANY_NAME = "CompanyName";
        public const string SUTA_WAGES = "QuarterlySutaWages";
        public const string SUTA_EXCESS_WAGES = "QuarterlySutaExcessWages";
        public const string QUARTERLY_TAXABLE_WAGES = "QuarterlyTaxableWages";
        public const string WORKED_ON_12TH_1 = "WorkedOn12th1";
        public const string WORKED_ON_12TH_2 = "WorkedOn12th2";
        public const string WORKED_ON_12TH_3 = "WorkedOn12th3";
        public const string PARAMETER_ADMINISTRATIVE_CONTRIBUTION_RATE = "AdministrativeContributionRate";

        /// <summary>
        /// The first five sub-types alias RetrieveSpecialLine, so they match rows using those
        /// names; note AUTO_SURCHARGE is just "Surcharge". The rest are literal text found only
        /// here.
        /// </summary>
        public const string SUB_DIVISION_EMPLOYER = RetrieveSpecialLine.Employer;
        public const string SUB_DIVISION_PENALTY = RetrieveSpecialLine.Penalty;
        public const string SUB_DIVISION_INTEREST = RetrieveSpecialLine.Interest;
        public const string SUB_DIVISION_CREDIT = RetrieveSpecialLine.Credit;
        public const string SUB_DIVISION_AUTO_SURCHARGE = RetrieveSpecialLine.Surcharge;
        public const string SUB_DIVISION_PUP = "Previous Underpayment";
        public const string SUB_DIVISION_FIAP = "Federal Interest Assessment";
        public const string SUB_DIVISION_PROCESS_COST = "Process Cost";
        public const string SUB_DIVISION_TTAX = "Training Tax";
        public const string SUB_DIVISION_ADJUSTMENT = "Adjustment";
        public const string SUB_DIVISION_AC = "Administrative Contribution";

        /// <summary>
        /// The constant names differ from their TotalTypes: ANNUAL is EmployeeCount, and QUARTERLY
        /// is GrossWages.
        /// </summary>
        public const TotalType ANNUAL = TotalType.EmployeeCount;
        public const TotalType WORKED_ON_12TH_M1 = TotalType.WorkedOn12th1;
        public const TotalType WORKED_ON_12TH_M2 = TotalType.WorkedOn12th2;
        public const TotalType WORKED_ON_12TH_M3 = TotalType.WorkedOn12th3;
        public const TotalType QUARTERLY = TotalType.GrossWages;
        public const TotalType EXCESS_WAGES = TotalType.ExcessWages;
        public const TotalType TAXABLE_WAGES = TotalType.TaxableWages;
        public const TotalType UNEMPLOY_TAX_RATE = TotalType.TaxRate;
        public const TotalType CONTRIBUTION_DUE = TotalType.ContributionsDue;
        public const TotalType INTEREST_DUE = TotalType.InterestDue;
        public const TotalType PENALTY_DUE = TotalType.PenaltyDue;
        public const TotalType TOTAL_DUE = TotalType.AmountDueTotal;
        public const TotalType CREDIT_DUE = TotalType.Credit;
        public const TotalType TOTAL_TAX_DUE = TotalType.TaxDue;
        /// <summary>
        /// The administrative contribution rate has no TotalType of its own, so it uses
        /// NoSpecialType.
        /// </summary>
        public const TotalType ADMIN_CONTRIB_RATE = TotalType.NoSpecialType;
    }

    /// <summary>
    /// Atlas filing types used by the totalers.
    /// </summary>
    public static class AtlasTypes
    {
        /// <summary>
        /// Also reached through Constants.ATLAS_TYPE_UNEMPLOYMENT.
        /// </summary>
        public const string Unemployment = "Unemployment";
    }

    /// <summary>
    /// Liability sub-types (the SubType of a liability row).
    /// </summary>
    public static class RetrieveSpecialLine
    {
        public const string Employer = "Employer";
        /// <summary>
        /// Employee is the only sub-type here without a SUB_DIVISION alias in Constants; the other
        /// five back those constants.
        /// </summary>
        public const string Employee = "Employee";
        public const string Penalty = "Penalty";
        public const string Interest = "Interest";
        public const string Credit = "Credit";
        public const string Surcharge = "Surcharge";
    }
}
