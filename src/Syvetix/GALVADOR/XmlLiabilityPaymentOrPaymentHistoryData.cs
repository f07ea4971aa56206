/*
 * Wraps a liability or payment record and tests it against a filter on jurisdiction, type, subtype
 * and date range.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Xml;

    public class XmlLiabilityPaymentOrPaymentHistoryData : XmlData
    {
        public XmlLiabilityPaymentOrPaymentHistoryData(XmlReader reader, XmlData parent) : base(reader, parent)
        {
        }

        public string Jurisdiction
        {
            get
            {
                return GetStringValue("Jurisdiction");
            }
        }

        public string Type
        {
            get
            {
                return GetStringValue("Type");
            }
        }

        public string SubType
        {
            get
            {
                return GetStringValue("SubType");
            }
        }

        public DateTime Date
        {
            get
            {
                string dateKey = "PaymentDate";

                // Liability nodes are dated by LiabilityDate; any other node name uses
                // PaymentDate.
                if (this.Name == "Liability")
                {
                    dateKey = "LiabilityDate";
                }

                // Conversion and missing-key handling are left to GetDateTimeValue.
                return GetDateTimeValue(dateKey);
            }
        }

        public bool IsMatch(string jurisdiction, string type, string subType, DateTime start, DateTime end)
        {
            // Null or empty filter strings match anything, string comparison is exact, and both
            // date bounds are inclusive: an empty jurisdiction, a matching type and a date equal
            // to end still return true.
            if ((jurisdiction == null || jurisdiction.Length == 0 || jurisdiction == this.Jurisdiction) &&
                (type == null || type.Length == 0 || type == this.Type) &&
                (subType == null || subType.Length == 0 || subType == this.SubType) &&
                (start <= this.Date) && (this.Date <= end))
            {
                return true;
            }

            return false;
        }
    }
}
