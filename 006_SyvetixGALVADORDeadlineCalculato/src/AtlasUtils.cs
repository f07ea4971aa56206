using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// The reference data the workers read: electronic payments, their frequencies with the
    /// weekend and holiday rules, electronic filings and holidays. Loaded once, on first use.
    /// </summary>
    public static class AtlasUtils
    {
        /// <summary>
        /// Seam: the reference data is read from this file (see README) until it is fetched from
        /// the GALVADOR service.
        /// </summary>
        public static string ReferenceDataFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "atlas.xml");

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

                XElement root = XElement.Load(ReferenceDataFile);
                eFilings = root.Elements("EFiling").Select(e => new EFiling
                {
                    Type = (string)e.Attribute("Type"),
                    Jurisdiction = (string)e.Attribute("Jurisdiction"),
                    DefaultFrequency = (string)e.Attribute("DefaultFrequency"),
                    OnlyNeededIfPaymentFrequencyIs = (string)e.Attribute("OnlyNeededIfPaymentFrequencyIs"),
                    StateDueDate = (DateTime?)e.Attribute("StateDueDate")
                }).ToList();
                ePay_PaymentFrequencies = root.Elements("EPaymentFrequency").Select(e => new EPaymentFrequency
                {
                    Type = (string)e.Attribute("Type"),
                    Jurisdiction = (string)e.Attribute("Jurisdiction"),
                    Frequency = (string)e.Attribute("Frequency"),
                    DueHolidayAdjustment = (string)e.Attribute("DueHolidayAdjustment"),
                    DueSaturdayAdjustment = (string)e.Attribute("DueSaturdayAdjustment"),
                    DueSundayAdjustment = (string)e.Attribute("DueSundayAdjustment")
                }).GroupBy(f => new TypeJur(f.Type, f.Jurisdiction)).ToDictionary(g => g.Key, g => g.ToList());
                holidays = root.Elements("Holiday").GroupBy(e => (string)e.Attribute("Jurisdiction"))
                    .ToDictionary(g => g.Key, g => g.Select(e => ((DateTime)e.Attribute("Date")).Date).ToList());
                ePayments = root.Elements("EPayment").Select(e => new EPayment
                {
                    Type = (string)e.Attribute("Type"),
                    Jurisdiction = (string)e.Attribute("Jurisdiction")
                }).ToList();
            }
        }
    }
}
