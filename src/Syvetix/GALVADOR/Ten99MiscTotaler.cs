using System;
using System.Collections.Generic;
using System.Linq;

using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Totaler for 1099-MISC filings. It emits one vendor count plus fifteen box totals for each
    /// company.
    /// </summary>
    public class Ten99MiscTotaler : IEFPTotaler
    {
        #region IEFPTotaler Members

        /// <summary>
        /// Which submission types this IEFPTotaler supports
        /// </summary>
        /// <param name="submissionType">The submission type to check</param>
        /// <returns>True if supported</returns>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing)
                return true;

            return false;
        }

        /// <summary>
        /// Which ATLAS types this IEFPTotaler supports
        /// </summary>
        /// <param name="atlasType">The AtlasType to check</param>
        /// <returns>True if supported</returns>
        public bool SupportsAtlasType(string atlasType)
        {
            if (atlasType == "1099-MISC")
                return true;

            return false;
        }

        /// <summary>
        /// Which jurisdictions this IEFPTotalerr supports
        /// </summary>
        /// <param name="jurisdiction">The Eftps Jurisdiction id to check</param>
        /// <returns>True if supported</returns>
        public bool SupportsJurisdiction(string jurisdiction)
        {
            if (jurisdiction == "US")
                return true;

            return false;
        }

        /// <summary>
        /// The priority number to evaluate the IEFPTotalers. Will be evaluated from the Lowest to the Highest. Probably most should be 0. That is effectively "do not care" and does not override any other totalers. A 1 will override evaluation from a 0, and any subsequent totals will replace the output from any prior totalers.
        /// </summary>
        /// <returns>A short integer representing the priority</returns>
        public int Priority
        {
            get { return 1; }
        }

        /// <summary>
        /// Create the totals necessary for the submission to appear in the portal for forms that have Box1 type values
        /// </summary>
        /// <param name="eFiling">Filing</param>
        /// <param name="reportingPeriodStart">Reporting Period Start</param>
        /// <param name="reportingPeriodEnd">Reporting Period End</param>
        /// <param name="totalsFromCreator">The totals from the EFile creator</param>
        /// <param name="additionalErrors">Any additional errors to add to the validation response</param>
        /// <returns>A list of totals for the invoice</returns>
        public List<GALVADORTotal> GetTotals(IDataProvider dataProvider, FilingInfo eFiling, DateTime reportingPeriodStart, DateTime reportingPeriodEnd, List<GALVADORTotal> totalsFromCreator, List<GALVADORError> additionalErrors, SourceWorkspaceType sourceWorkspaceType)
        {
            var totalFields = new List<GALVADORTotal>();

            // This is reassigned on each pass. After the loop it holds the last company's id.
            string companyId = null;
            // No companies gives an empty list. Each company adds sixteen entries in provider
            // order.
            foreach (var dict in dataProvider.Companies)
            {
                // The direct cast throws InvalidCastException for a non-string CompanyID. A null
                // value passes through as a null id.
                companyId = (string)dict["CompanyID"];

                // The vendor count always heads each company's block.
                totalFields.Add(new GALVADORTotal(
                        "Total Vendors"
                        , dataProvider.TotalVendors(companyId)
                        , companyId
                        , TotalType.TotalVendors
                    ));

                // Each column name is passed as a string and must match the provider's column
                // exactly, including case.
                totalFields.Add(new GALVADORTotal(
                        "Box 1: Rents"
                        , dataProvider.Total1099MiscColumn(companyId, null, "Rents")
                        , companyId
                        , TotalType.Rents
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 2: Royalties"
                        , dataProvider.Total1099MiscColumn(companyId, null, "Royalties")
                        , companyId
                        , TotalType.Royalties
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 3: Other Income"
                        , dataProvider.Total1099MiscColumn(companyId, null, "OtherIncome")
                        , companyId
                        , TotalType.OtherIncome
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 4: Federal Income Tax Withheld"
                        , dataProvider.Total1099MiscColumn(companyId, null, "FederalIncomeTaxWithheld")
                        , companyId
                        , TotalType.FederalIncomeTaxWithheld
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 5: Fishing Boat Proceeds"
                        , dataProvider.Total1099MiscColumn(companyId, null, "FishingBoatProceeds")
                        , companyId
                        , TotalType.FishingBoatProceeds
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 6: Medical And Health Care Payments"
                        , dataProvider.Total1099MiscColumn(companyId, null, "MedicalAndHealthCarePayments")
                        , companyId
                        , TotalType.MedicalAndHealthCarePayments
                    ));

                // Non-employee compensation is totalled here under this form type, from its own
                // column.
                totalFields.Add(new GALVADORTotal(
                        "Box 7: Non Employee Compensation"
                        , dataProvider.Total1099MiscColumn(companyId, null, "NonEmployeeCompensation")
                        , companyId
                        , TotalType.NonEmployeeCompensation
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 8: Substitute Payments In Lieu Of Dividends"
                        , dataProvider.Total1099MiscColumn(companyId, null, "SubstitutePaymentsInLieuOfDividends")
                        , companyId
                        , TotalType.SubstitutePaymentsInLieuOfDividends
                    ));

                // Boxes 9, 11 and 12 are not totalled, so the block steps from 8 to 10 and from 10
                // to 13.
                totalFields.Add(new GALVADORTotal(
                        "Box 10: Crop Insurance Proceeds"
                        , dataProvider.Total1099MiscColumn(companyId, null, "CropInsuranceProceeds")
                        , companyId
                        , TotalType.CropInsuranceProceeds
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 13: Excess Golden Parachute Payments"
                        , dataProvider.Total1099MiscColumn(companyId, null, "ExcessGoldenParachutePayments")
                        , companyId
                        , TotalType.ExcessGoldenParachutePayments
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 14: Gross Proceeds Paid To Attorney"
                        , dataProvider.Total1099MiscColumn(companyId, null, "GrossProceedsPaidToAttorney")
                        , companyId
                        , TotalType.GrossProceedsPaidToAttorney
                    ));

                // Boxes 15a and 15b are separate column sums. Neither is derived from the other.
                totalFields.Add(new GALVADORTotal(
                        "Box 15a: Section 409A Deferrals"
                        , dataProvider.Total1099MiscColumn(companyId, null, "Section409ADeferrals")
                        , companyId
                        , TotalType.Section409ADeferrals
                    ));

                totalFields.Add(new GALVADORTotal(
                        "Box 15b: Section 409A Income"
                        , dataProvider.Total1099MiscColumn(companyId, null, "Section409AIncome")
                        , companyId
                        , TotalType.Section409AIncome
                    ));

                // State withholding closes each company's block.
                totalFields.Add(new GALVADORTotal(
                        "Box 16: State Tax Withheld"
                        , dataProvider.Total1099MiscColumn(companyId, null, "StateTaxWithheld")
                        , companyId
                        , TotalType.StateTaxWithheld
                    ));
            }

            return totalFields;
        }

        #endregion
    }
}
