using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// The reference data the workers read: electronic payments, their frequencies with the
    /// weekend and holiday rules, electronic filings and holidays. Fetched once from the GALVADOR
    /// service, on first use.
    /// </summary>
    public static class AtlasUtils
    {
        private static List<EPayment> ePayments;
        private static Dictionary<TypeJur, List<EPaymentFrequency>> ePay_PaymentFrequencies;
        private static List<EFiling> eFilings;
        private static Dictionary<string, List<DateTime>> holidays;

        public static List<EPayment> EPayments
        {
            get { Load(); return ePayments; }
        }

        /// <summary>
        /// The frequencies per type and jurisdiction; a type and jurisdiction with none is not a key.
        /// </summary>
        public static Dictionary<TypeJur, List<EPaymentFrequency>> EPay_PaymentFrequencies
        {
            get { Load(); return ePay_PaymentFrequencies; }
        }

        public static List<EFiling> EFilings
        {
            get { Load(); return eFilings; }
        }

        /// <summary>
        /// The holiday dates per jurisdiction code.
        /// </summary>
        public static Dictionary<string, List<DateTime>> Holidays
        {
            get { Load(); return holidays; }
        }

        private static void Load()
        {
            lock (typeof(AtlasUtils))
            {
                if (ePayments != null)
                    return;

                var client = GALVADORCommon.GALVADORWebService.Client;
                eFilings = client.GetAllEFilings().Select(f => new EFiling
                {
                    Type = f.Type,
                    Jurisdiction = f.Jurisdiction,
                    DefaultFrequency = f.DefaultFrequency,
                    OnlyNeededIfPaymentFrequencyIs = f.OnlyNeededIfPaymentFrequencyIs,
                    StateDueDate = f.StateDueDate
                }).ToList();
                ePay_PaymentFrequencies = client.GetAllEPaymentFrequencies().Select(f => new EPaymentFrequency
                {
                    Type = f.Type,
                    Jurisdiction = f.Jurisdiction,
                    Frequency = f.Frequency,
                    DueHolidayAdjustment = f.DueHolidayAdjustment,
                    DueSaturdayAdjustment = f.DueSaturdayAdjustment,
                    DueSundayAdjustment = f.DueSundayAdjustment
                }).GroupBy(f => new TypeJur(f.Type, f.Jurisdiction)).ToDictionary(g => g.Key, g => g.ToList());
                holidays = client.GetAllHolidays().GroupBy(h => h.Jurisdiction).ToDictionary(g => g.Key, g => g.Select(h => h.Date.Date).ToList());
                ePayments = client.GetAllEPayments().Select(p => new EPayment { Type = p.Type, Jurisdiction = p.Jurisdiction }).ToList();
            }
        }
    }
}
