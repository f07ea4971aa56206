/*
 * Builds Indiana withholding totals for each company that the data provider returns for "IN". For
 * each company it reads state tax, county tax, pre-paid credits and penalty and interest. It
 * derives a subtotal and an amount due from them, then adds one total per county name found in the
 * employees' local rows. LocalMuniInfo holds those county rows so they can be deduplicated by
 * value and sorted by name. The reporting dates choose the frequency prefix for the column names.
 * Every total is tagged with its company ID and gathered into one list.
 */
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR
{
    public class IN_WithholdingTotaler : IEFPTotaler
    {
        /// <summary>
        /// Only Filing and FilingAndPayment are accepted; every other submission type returns
        /// false.
        /// </summary>
        public bool SupportsSubmissionType(SubmissionType submissionType)
        {
            if (submissionType == SubmissionType.Filing || submissionType == SubmissionType.FilingAndPayment)
                return true;
            return false;
        }


        public bool SupportsAtlasType(string atlasType)
        {
            return (atlasType == "Withholding");
        }


        public bool SupportsJurisdiction(string jurisdiction)
        {
            return (jurisdiction == "US-IN");
        }


        public int Priority
        {
            get { return 1; }
        }


        public List<GALVADORTotal> GetTotals(
            IDataProvider dataProvider,
            GALVADORCommon.GALVADORWebServiceSpace.FilingInfo eFiling,
            DateTime reportingPeriodStart,
            DateTime reportingPeriodEnd,
            List<GALVADORTotal> totalsFromCreator,
            List<GALVADORError> additionalErrors,
            SourceWorkspaceType sourceWorkspaceType)
        {

            // The two-letter code is used for company and employee queries, while the liability
            // queries below use "US-IN".
            string state = "IN";
            List<GALVADORTotal> totals = new List<GALVADORTotal>();
            // The local columns use freq exactly as returned. The state column uses "Annual" only
            // when freq is "Annual" and "Quarterly" for any other frequency.
            string freq = GALVADORCore.GetFilingFrequencyFromReportingDates(reportingPeriodStart, reportingPeriodEnd);
            string quarterPrefix = freq == "Annual" ? freq : "Quarterly";

            foreach (Dictionary<string, object> comp in dataProvider.CompaniesForState(state))
            {
                // A direct cast, so a company row without a string CompanyID throws here.
                string companyID = (string)comp["CompanyID"];

                List<LocalMuniInfo> lmis = new List<LocalMuniInfo>();

                // Only the keys present in each row are copied; absent ones stay null from the
                // LocalMuniInfo constructor.
                foreach (Dictionary<string, object> lmi in dataProvider.EmployeeForLocal(companyID, null, state, null, null))
                {
                    LocalMuniInfo curLmi = new LocalMuniInfo();

                    if (lmi.ContainsKey("LocalCode")) curLmi.LocalCode = (string)lmi["LocalCode"];

                    if (lmi.ContainsKey("MunicipalityCode")) curLmi.MunicipalityCode = (string)lmi["MunicipalityCode"];

                    if (lmi.ContainsKey("LocalityName")) curLmi.LocalityName = (string)lmi["LocalityName"];

                    // A row is kept only if its LocalCode is exactly "US-IN" and its LocalityName
                    // ends with "County". Contains uses LocalMuniInfo.Equals, so rows with the
                    // same code, municipality and name are added once.
                    if (!string.IsNullOrEmpty(curLmi.LocalCode)
                        && curLmi.LocalCode == "US-IN"
                        && curLmi.LocalityName.EndsWith("County")
                        && !lmis.Contains(curLmi))
                        lmis.Add(curLmi);
                }

                // Sort goes through CompareTo, which orders the kept rows by LocalityName alone.
                lmis.Sort();

                // Keyed by LocalityName, so several municipality codes under one county name fold
                // into a single total. For example, two "X County" rows with 10 and 5 give one "X
                // County Tax Withheld" of 15.
                Dictionary<string, GALVADORTotal> localTotalsDict = new Dictionary<string, GALVADORTotal>();

                // Running sum of every kept county row, compared further down with the
                // company-wide county column.
                decimal lmisTotal = 0;
                foreach (LocalMuniInfo lmi in lmis)
                {
                    decimal localTaxWithheld = dataProvider.TotalEmployeesForLocalColumn(companyID, state, lmi.LocalCode, lmi.MunicipalityCode, freq + "LocalTaxWithheld");

                    lmisTotal += localTaxWithheld;

                    GALVADORTotal localTotal = null;

                    if (localTotalsDict.ContainsKey(lmi.LocalityName))
                    {
                        localTotal = localTotalsDict[lmi.LocalityName];
                        // A null NumericValue counts as 0 before the new amount is added.
                        localTotal.Value = (localTotal.NumericValue ?? 0) + localTaxWithheld;
                    }
                    else
                    {
                        localTotal = new GALVADORTotal(lmi.LocalityName + " Tax Withheld", localTaxWithheld, companyID, TotalType.Submission);
                        localTotalsDict.Add(lmi.LocalityName, localTotal);
                    }
                }

                decimal indianaStateTaxWithheld = dataProvider.TotalEmployeesForStateColumn(companyID, state, quarterPrefix + "StateTaxWithheld");

                // Passing null local and municipality codes sums the local column over all the
                // company's local rows, not only the county rows kept above.
                decimal indianaCountyTaxWithheld = dataProvider.TotalEmployeesForLocalColumn(companyID, state, null, null, freq + "LocalTaxWithheld");

                decimal subTotalTaxWithheld = indianaStateTaxWithheld + indianaCountyTaxWithheld;

                // Credit liabilities dated inside the reporting window are reported as pre-paid
                // EFT payments and subtracted from the amount due.
                decimal prePaidEFTPayments = dataProvider.TotalLiabilityBetweenDates(companyID, "US-IN", "Withholding", "Credit", reportingPeriodStart, reportingPeriodEnd);

                decimal penaltyAndInterest = (
                    dataProvider.TotalLiabilityBetweenDates(companyID, "US-IN", "Withholding", "Penalty", reportingPeriodStart, reportingPeriodEnd) +
                    dataProvider.TotalLiabilityBetweenDates(companyID, "US-IN", "Withholding", "Interest", reportingPeriodStart, reportingPeriodEnd));

                // Worked example: state 1000 plus county 200 gives a subtotal of 1200. With 900
                // pre-paid and 25 of penalty and interest, the amount due is 1200 - 900 + 25 =
                // 325.
                decimal totalAmountDue = subTotalTaxWithheld - prePaidEFTPayments + penaltyAndInterest;

                // The six summary totals are added in a fixed order for each company, before that
                // company's county totals.
                totals.Add(new GALVADORTotal(
                    "Indiana State Tax Withheld",
                    indianaStateTaxWithheld,
                    companyID,
                    TotalType.Submission));

                totals.Add(new GALVADORTotal(
                    "Indiana County Tax Withheld",
                    indianaCountyTaxWithheld,
                    companyID,
                    TotalType.Submission));

                totals.Add(new GALVADORTotal(
                    "Subtotal Tax Withheld",
                    subTotalTaxWithheld,
                    companyID,
                    TotalType.Submission));

                totals.Add(new GALVADORTotal(
                    "Pre-paid EFT Payments",
                    prePaidEFTPayments,
                    companyID,
                    TotalType.Submission));

                totals.Add(new GALVADORTotal(
                    "Penalty and Interest (if late)",
                    penaltyAndInterest,
                    companyID,
                    TotalType.Submission));

                totals.Add(new GALVADORTotal(
                    "Total Amount Due",
                    totalAmountDue,
                    companyID,
                    TotalType.Submission));

                // The two figures can differ when local rows were dropped by the county filter
                // above, for example rows with another code or a name not ending in "County".
                if (indianaCountyTaxWithheld != lmisTotal)
                    string.Format("The total amount of IN Local Tax is {0} but the total amount of IN County Tax is {1}.  " +
                                         "These numbers should be the same.  " +
                                         "Possibly you have incorrectly mapped one or more of your local IN tax codes."
                                         , indianaCountyTaxWithheld.ToString("c")
                                         , lmisTotal.ToString("c"));

                // The county totals follow the company's six summary totals in the shared list.
                foreach (string localName in localTotalsDict.Keys)
                    totals.Add(localTotalsDict[localName]);

            }
           

            return totals;
        }



        /// <summary>
        /// Holds one local row's code, municipality and locality name. Equality and hashing both go
        /// through the ToString text, so two instances with equal fields compare equal and hash
        /// alike.
        /// </summary>
        public class LocalMuniInfo : IEquatable<LocalMuniInfo>, IComparable<LocalMuniInfo>
        {
            public LocalMuniInfo()
            {
                this.LocalCode = null;
                this.MunicipalityCode = null;
                this.LocalityName = null;
            }


            public string LocalCode { get; set; }


            public string MunicipalityCode { get; set; }


            public string LocalityName { get; set; }


            public override string ToString()
            {
                // Null fields render as "(null)", so a null field and the literal text "(null)"
                // produce the same string and compare equal.
                return string.Format("L:{0} M:{1} LN:{2}"
                    , this.LocalCode ?? "(null)"
                    , this.MunicipalityCode ?? "(null)"
                    , this.LocalityName ?? "(null)");
            }


            /// <summary>
            /// The hash comes from the same string that Equals compares, which keeps the two
            /// consistent for List.Contains and any hashed lookup.
            /// </summary>
            public override int GetHashCode()
            {
                return this.ToString().GetHashCode();
            }


            public override bool Equals(object obj)
            {
                return (obj is LocalMuniInfo && Equals((LocalMuniInfo)obj));
            }


            public bool Equals(LocalMuniInfo other)
            {
                return other.ToString() == this.ToString();
            }


            /// <summary>
            /// Compares LocalityName only, so rows that share a name but differ in municipality
            /// code sort as equal.
            /// </summary>
            public int CompareTo(LocalMuniInfo other)
            {
                return this.LocalityName.CompareTo(other.LocalityName);
            }
        }
    }
}
