/*
 * Reads one entry of an employee's other state amounts: disability wages and withholding for the
 * year and quarter, plus quarterly other wages, workers' compensation wages and insurance, and
 * SUTA tips. Each getter returns the stored value or a default, null for State and 0 for amounts,
 * and nothing is derived or written. The employee's StateOther getter caches these entries without
 * sending anything to the company.
 */
namespace Syvetix.GALVADOR
{
    using System.Xml;

    public class XmlEmployeeStateOtherData : XmlData
    {
        public XmlEmployeeStateOtherData(XmlReader reader, XmlData parent) : base(reader, parent)
        {
        }

        /// <summary>
        /// State can be null here, unlike the State on local data, which reads its key unguarded.
        /// </summary>
        public string State
        {
            get
            {
                if (this.Data.ContainsKey("State"))
                {
                    return ((string)this.Data["State"]);
                }
                return null;
            }
        }

        /// <summary>
        /// Amounts must be stored as boxed decimals; any other type makes the cast throw
        /// InvalidCastException, while a missing key gives 0.
        /// </summary>
        public decimal AnnualDisabilityWages
        {
            get
            {
                if (this.Data.ContainsKey("AnnualDisabilityWages"))
                {
                    return ((decimal)this.Data["AnnualDisabilityWages"]);
                }
                return new decimal(0);
            }
        }

        public decimal AnnualDisabilityTaxWithheld
        {
            get
            {
                if (this.Data.ContainsKey("AnnualDisabilityTaxWithheld"))
                {
                    return ((decimal)this.Data["AnnualDisabilityTaxWithheld"]);
                }
                return new decimal(0);
            }
        }

        /// <summary>
        /// The quarterly disability pair parallels the annual one; no total across periods is
        /// computed here.
        /// </summary>
        public decimal QuarterlyDisabilityWages
        {
            get
            {
                if (this.Data.ContainsKey("QuarterlyDisabilityWages"))
                {
                    return ((decimal)this.Data["QuarterlyDisabilityWages"]);
                }
                return new decimal(0);
            }
        }

        public decimal QuarterlyDisabilityTaxWithheld
        {
            get
            {
                if (this.Data.ContainsKey("QuarterlyDisabilityTaxWithheld"))
                {
                    return ((decimal)this.Data["QuarterlyDisabilityTaxWithheld"]);
                }
                return new decimal(0);
            }
        }

        /// <summary>
        /// Only quarterly figures exist for other wages, workers' compensation and SUTA tips; this
        /// class has no annual or monthly counterpart for them.
        /// </summary>
        public decimal QuarterlyOtherWages
        {
            get
            {
                if (this.Data.ContainsKey("QuarterlyOtherWages"))
                {
                    return ((decimal)this.Data["QuarterlyOtherWages"]);
                }
                return new decimal(0);
            }
        }

        public decimal QuarterlyWorkersCompensationWages
        {
            get
            {
                if (this.Data.ContainsKey("QuarterlyWorkersCompensationWages"))
                {
                    return ((decimal)this.Data["QuarterlyWorkersCompensationWages"]);
                }
                return new decimal(0);
            }
        }

        /// <summary>
        /// Insurance is a separate amount from QuarterlyWorkersCompensationWages; no rate is
        /// derived from the two.
        /// </summary>
        public decimal QuarterlyWorkersCompensationInsurance
        {
            get
            {
                if (this.Data.ContainsKey("QuarterlyWorkersCompensationInsurance"))
                {
                    return ((decimal)this.Data["QuarterlyWorkersCompensationInsurance"]);
                }
                return new decimal(0);
            }
        }

        public decimal QuarterlySutaTips
        {
            get
            {
                if (this.Data.ContainsKey("QuarterlySutaTips"))
                {
                    return ((decimal)this.Data["QuarterlySutaTips"]);
                }
                return new decimal(0);
            }
        }
    }
}
