/*
 * Abstract base for an employee's local tax entry, collected by the employee's LocalW2 and
 * LocalOther lists. Subclasses map the descriptive fields and the monthly, quarterly and annual
 * wage and withholding amounts to their own keys. This class reads State, LocalCode and
 * MunicipalityCode directly and derives an effective tax rate from the amounts.
 */
namespace Syvetix.GALVADOR
{
    using System.Xml;
    using System;

    public abstract class XmlEmployeeLocalData : XmlData
    {
        public abstract string Description { get; set; }

        public abstract string TaxType { get; set; }

        public abstract string PSDCode { get; set; }

        public abstract string Address1 { get; set; }

        public abstract string Address2 { get; set; }

        public abstract string City { get; set; }

        public abstract string HomeState { get; set; }

        public abstract string Zip { get; set; }

        public abstract string ZipExtension { get; set; }

        public abstract string HomePSDCode { get; set; }

        public abstract string WorksiteID { get; set; }

        public abstract decimal MonthlyLocalWages { get; }

        public abstract decimal MonthlyLocalTaxWithheld { get; }

        public abstract decimal QuarterlyLocalWages { get; }

        public abstract decimal QuarterlyLocalTaxWithheld { get; }

        public abstract decimal AnnualLocalWages { get; }

        public abstract decimal AnnualLocalTaxWithheld { get; }

        public XmlEmployeeLocalData(XmlReader reader, XmlData parent) : base(reader, parent)
        {
        }

        /// <summary>
        /// These getters index Data without a ContainsKey check, unlike the null-returning getters
        /// in the subclasses.
        /// </summary>
        public string State
        {
            get
            {
                return ((string)this.Data["State"]);
            }
        }

        public string LocalCode
        {
            get
            {
                return ((string)this.Data["LocalCode"]);
            }
            set
            {
                // Setters here pass true as AddData's third argument, where the subclass setters
                // pass false.
                this.AddData("LocalCode", value, true);
            }
        }

        public string MunicipalityCode
        {
            get
            {
                return ((string)this.Data["MunicipalityCode"]);
            }
            set
            {
                this.AddData("MunicipalityCode", value, true);
            }
        }

        /// <summary>
        /// The first period with both wages and withholding above zero wins, in monthly, quarterly,
        /// annual order, rounded to three places with Math.Round's default banker's rounding:
        /// monthly wages 2000 and withholding 37 give 0.0185, returned as 0.018. With no such
        /// period the rate is 0.
        /// </summary>
        public decimal EffectiveTaxRate
        {
            get
            {
                if (this.MonthlyLocalWages > new decimal(0) && this.MonthlyLocalTaxWithheld > new decimal(0))
                {
                    return Math.Round((this.MonthlyLocalTaxWithheld / this.MonthlyLocalWages), 3);
                }
                if (this.QuarterlyLocalWages > new decimal(0) && this.QuarterlyLocalTaxWithheld > new decimal(0))
                {
                    return Math.Round((this.QuarterlyLocalTaxWithheld / this.QuarterlyLocalWages), 3);
                }
                if (this.AnnualLocalWages > new decimal(0) && this.AnnualLocalTaxWithheld > new decimal(0))
                {
                    return Math.Round((this.AnnualLocalTaxWithheld / this.AnnualLocalWages), 3);
                }
                return new decimal(0);
            }
        }
    }
}
