/*
 * Gives typed access to one employee's state unemployment record: its State code and its annual,
 * quarterly and monthly SUTA wages, read from the record's Data.
 */
namespace Syvetix.GALVADOR
{
    using System.Xml;

    /// <summary>
    /// The <Suta State=".."> child of an employee: unemployment wages for one state.
    /// </summary>
    public class XmlEmployeeSutaData : XmlData
    {
        public XmlEmployeeSutaData(XmlReader reader, XmlData parent) : base(reader, parent)
        {
        }

        public string State
        {
            get
            {
                return GetStringValue("State");
            }
        }

        public decimal AnnualSutaWages
        {
            get
            {
                // A missing key gives 0. A present value is unboxed as decimal, so the reader must
                // have stored it as a decimal, not as text or another numeric type.
                if (this.Data.ContainsKey("AnnualSutaWages"))
                {
                    return ((decimal)this.Data["AnnualSutaWages"]);
                }
                return new decimal(0);
            }
        }

        public decimal QuarterlySutaWages
        {
            get
            {
                // Same rule as AnnualSutaWages: an absent key gives 0, and a present value must be
                // a boxed decimal.
                if (this.Data.ContainsKey("QuarterlySutaWages"))
                {
                    return ((decimal)this.Data["QuarterlySutaWages"]);
                }
                return new decimal(0);
            }
        }

        public decimal MonthlySutaWages
        {
            get
            {
                // Same rule again for the monthly figure.
                if (this.Data.ContainsKey("MonthlySutaWages"))
                {
                    return ((decimal)this.Data["MonthlySutaWages"]);
                }
                return new decimal(0);
            }
        }
    }
}
