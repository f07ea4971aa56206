using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// Looks up the reference data (AtlasUtils) for one type and jurisdiction.
    /// </summary>
    public static class Main
    {
        /// <summary>
        /// Null when the tax is not paid electronically.
        /// </summary>
        public static EPayment GetAtlasPaymentInformationFor(TypeJur tj)
        {
            return AtlasUtils.EPayments.FirstOrDefault(p => p.Type == tj.Type && p.Jurisdiction == tj.Jurisdiction);
        }

        /// <summary>
        /// The frequencies of the tax by name; empty when it has none.
        /// </summary>
        public static Dictionary<string, EPaymentFrequency> GetPaymentFrequency(TypeJur tj)
        {
            List<EPaymentFrequency> frequencies;
            if (!AtlasUtils.EPay_PaymentFrequencies.TryGetValue(tj, out frequencies))
                return new Dictionary<string, EPaymentFrequency>();
            return frequencies.ToDictionary(f => f.Frequency);
        }

        /// <summary>
        /// Throws when the tax has no such frequency.
        /// </summary>
        public static EPaymentFrequency GetEPaymentFrequencyInformationFor(TypeJur tj, string frequency)
        {
            return AtlasUtils.EPay_PaymentFrequencies[tj].First(f => f.Frequency == frequency);
        }

        /// <summary>
        /// The holidays of the jurisdiction and of the jurisdictions it lies in: a city in Ohio
        /// ("US-OH-ParmaCity") keeps the holidays of US-OH and of US.
        /// </summary>
        public static ICollection<DateTime> GetHolidaysFor(TypeJur tj)
        {
            HashSet<DateTime> result = new HashSet<DateTime>();
            foreach (KeyValuePair<string, List<DateTime>> jurisdictionHolidays in AtlasUtils.Holidays)
            {
                if (tj.Jurisdiction == jurisdictionHolidays.Key || tj.Jurisdiction.StartsWith(jurisdictionHolidays.Key + "-"))
                    result.UnionWith(jurisdictionHolidays.Value);
            }
            return result;
        }

        /// <summary>
        /// The return of the type and jurisdiction that payers of the given frequency file (any
        /// frequency when it is null); null when there is none.
        /// </summary>
        public static EFiling GetSpecificAtlasFilingInformationFor(TypeJur tj, string paymentFrequency)
        {
            return AtlasUtils.EFilings.FirstOrDefault(f => f.Type == tj.Type && f.Jurisdiction == tj.Jurisdiction
                && (paymentFrequency == null || f.OnlyNeededIfPaymentFrequencyIs == null || f.OnlyNeededIfPaymentFrequencyIs.ToLower() == "any"
                    || f.OnlyNeededIfPaymentFrequencyIs.Split(',').Select(s => s.Trim()).Contains(paymentFrequency)));
        }
    }
}
