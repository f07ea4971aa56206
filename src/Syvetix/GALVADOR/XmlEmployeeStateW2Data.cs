/*
 * Gives typed access to one employee's state W-2 record: its State code and its annual, quarterly
 * and monthly state wages, read from the record's Data.
 */
namespace Syvetix.GALVADOR
{
    using System.Xml;

    /// <summary>
    /// The <StateW2 State=".."> child of an employee: state wages for one state.
    /// </summary>
    public class XmlEmployeeStateW2Data : XmlData
    {
        public XmlEmployeeStateW2Data(XmlReader reader, XmlData parent) : base(reader, parent)
        {
        }

        public string State
        {
            get
            {
                return GetStringValue("State");
            }
        }

        public decimal AnnualStateWages
        {
            get
            {
                // A missing key gives 0. A present value is unboxed as decimal, so the reader must
                // have stored it as a decimal, not as text or another numeric type.
                if (this.Data.ContainsKey("AnnualStateWages"))
                {
                    return ((decimal)this.Data["AnnualStateWages"]);
                }
                return new decimal(0);
            }
        }

        public decimal QuarterlyStateWages
        {
            get
            {
                // Same rule as AnnualStateWages: an absent key gives 0, and a present value must
                // be a boxed decimal.
                if (this.Data.ContainsKey("QuarterlyStateWages"))
                {
                    return ((decimal)this.Data["QuarterlyStateWages"]);
                }
                return new decimal(0);
            }
        }

        public decimal MonthlyStateWages
        {
            get
            {
                // Same rule again for the monthly figure.
                if (this.Data.ContainsKey("MonthlyStateWages"))
                {
                    return ((decimal)this.Data["MonthlyStateWages"]);
                }
                return new decimal(0);
            }
        }
    }
}
