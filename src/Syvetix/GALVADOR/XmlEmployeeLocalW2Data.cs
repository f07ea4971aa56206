/*
 * Maps a local W-2 entry's fields onto its stored keys for the abstract local data base.
 * Home-address fields use lh-prefixed keys, the worksite uses lWorksiteID, and description and tax
 * type use LocalDescription and LocalTaxType. Getters return null or 0 when a key is missing, and
 * the wage amounts feed EffectiveTaxRate in the base and the company state and local-code lists
 * built by the employee's LocalW2 getter.
 */
namespace Syvetix.GALVADOR
{
    using System.Collections.Generic;
    using System.Xml;

    public class XmlEmployeeLocalW2Data : XmlEmployeeLocalData
    {
        public XmlEmployeeLocalW2Data(XmlReader reader, XmlData parent) : base(reader, parent)
        {
        }

        #region Properties
        /// <summary>
        /// PSDCode and Description setters pass any value, null included, straight to AddData
        /// without first removing the key.
        /// </summary>
        public override string PSDCode
        {
            get
            {
                if (this.Data.ContainsKey("PSDCode"))
                {
                    return ((string)this.Data["PSDCode"]);
                }
                return null;
            }
            set
            {
                this.AddData("PSDCode", value, false);
            }
        }

        /// <summary>
        /// Description is stored under LocalDescription, not Description.
        /// </summary>
        public override string Description
        {
            get
            {
                if (this.Data.ContainsKey("LocalDescription"))
                {
                    return ((string)this.Data["LocalDescription"]);
                }
                return null;
            }
            set
            {
                this.AddData("LocalDescription", value, false);
            }
        }

        /// <summary>
        /// On null the key is removed before AddData runs, so the getter reports null unless
        /// AddData adds the key back; a non-null value goes straight to AddData.
        /// </summary>
        public override string Address1
        {
            get
            {
                if (this.Data.ContainsKey("lhAddress1"))
                {
                    return ((string)this.Data["lhAddress1"]);
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    this.Data.Remove("lhAddress1");
                }
                this.AddData("lhAddress1", value, false);
            }
        }

        /// <summary>
        /// Same remove-then-AddData handling as Address1, on lhAddress2.
        /// </summary>
        public override string Address2
        {
            get
            {
                if (this.Data.ContainsKey("lhAddress2"))
                {
                    return ((string)this.Data["lhAddress2"]);
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    this.Data.Remove("lhAddress2");
                }
                this.AddData("lhAddress2", value, false);
            }
        }

        /// <summary>
        /// Stored under LocalTaxType, with the same null handling as Address1.
        /// </summary>
        public override string TaxType
        {
            get
            {
                if (this.Data.ContainsKey("LocalTaxType"))
                {
                    return ((string)this.Data["LocalTaxType"]);
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    this.Data.Remove("LocalTaxType");
                }
                this.AddData("LocalTaxType", value, false);
            }
        }

        /// <summary>
        /// Stored under lhCity, with the same null handling as Address1.
        /// </summary>
        public override string City
        {
            get
            {
                if (this.Data.ContainsKey("lhCity"))
                {
                    return ((string)this.Data["lhCity"]);
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    this.Data.Remove("lhCity");
                }
                this.AddData("lhCity", value, false);
            }
        }

        /// <summary>
        /// HomeState reads lhState, the home address state, which is separate from the State key
        /// read by the base class.
        /// </summary>
        public override string HomeState
        {
            get
            {
                if (this.Data.ContainsKey("lhState"))
                {
                    return ((string)this.Data["lhState"]);
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    this.Data.Remove("lhState");
                }
                this.AddData("lhState", value, false);
            }
        }

        /// <summary>
        /// Zip and ZipExtension are kept under separate keys, lhZip and lhZipExtension; neither
        /// setter combines or splits them.
        /// </summary>
        public override string Zip
        {
            get
            {
                if (this.Data.ContainsKey("lhZip"))
                {
                    return ((string)this.Data["lhZip"]);
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    this.Data.Remove("lhZip");
                }
                this.AddData("lhZip", value, false);
            }
        }

        public override string ZipExtension
        {
            get
            {
                if (this.Data.ContainsKey("lhZipExtension"))
                {
                    return ((string)this.Data["lhZipExtension"]);
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    this.Data.Remove("lhZipExtension");
                }
                this.AddData("lhZipExtension", value, false);
            }
        }

        /// <summary>
        /// Stored under lWorksiteID, a key separate from the employee's own WorksiteID.
        /// </summary>
        public override string WorksiteID
        {
            get
            {
                if (this.Data.ContainsKey("lWorksiteID"))
                {
                    return ((string)this.Data["lWorksiteID"]);
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    this.Data.Remove("lWorksiteID");
                }
                this.AddData("lWorksiteID", value, false);
            }
        }

        /// <summary>
        /// HomePSDCode uses lhPSDCode, separate from PSDCode above.
        /// </summary>
        public override string HomePSDCode
        {
            get
            {
                if (this.Data.ContainsKey("lhPSDCode"))
                {
                    return ((string)this.Data["lhPSDCode"]);
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    this.Data.Remove("lhPSDCode");
                }
                this.AddData("lhPSDCode", value, false);
            }
        }

        /// <summary>
        /// Absent keys give 0; a value that is not a boxed decimal makes the unboxing cast throw
        /// InvalidCastException. A positive amount makes the employee's LocalW2 getter record this
        /// entry's State and LocalCode in the monthly company lists.
        /// </summary>
        public override decimal MonthlyLocalWages
        {
            get
            {
                if (this.Data.ContainsKey("MonthlyLocalWages"))
                {
                    return ((decimal)this.Data["MonthlyLocalWages"]);
                }
                return new decimal(0);
            }
        }

        /// <summary>
        /// Withholding amounts only affect EffectiveTaxRate, which needs the matching wage amount
        /// above zero as well.
        /// </summary>
        public override decimal MonthlyLocalTaxWithheld
        {
            get
            {
                if (this.Data.ContainsKey("MonthlyLocalTaxWithheld"))
                {
                    return ((decimal)this.Data["MonthlyLocalTaxWithheld"]);
                }
                return new decimal(0);
            }
        }

        /// <summary>
        /// Positive quarterly wages put State and LocalCode into the quarterly company lists.
        /// </summary>
        public override decimal QuarterlyLocalWages
        {
            get
            {
                if (this.Data.ContainsKey("QuarterlyLocalWages"))
                {
                    return ((decimal)this.Data["QuarterlyLocalWages"]);
                }
                return new decimal(0);
            }
        }

        /// <summary>
        /// Quarterly withholding over quarterly wages is the rate's second choice: 45 over 1500
        /// gives 0.030.
        /// </summary>
        public override decimal QuarterlyLocalTaxWithheld
        {
            get
            {
                if (this.Data.ContainsKey("QuarterlyLocalTaxWithheld"))
                {
                    return ((decimal)this.Data["QuarterlyLocalTaxWithheld"]);
                }
                return new decimal(0);
            }
        }

        /// <summary>
        /// Annual wages are checked last in EffectiveTaxRate, so they set the rate only when
        /// neither monthly nor quarterly has both amounts positive.
        /// </summary>
        public override decimal AnnualLocalWages
        {
            get
            {
                if (this.Data.ContainsKey("AnnualLocalWages"))
                {
                    return ((decimal)this.Data["AnnualLocalWages"]);
                }
                return new decimal(0);
            }
        }

        /// <summary>
        /// Annual withholding is divided by AnnualLocalWages: 120 over 4000 gives a rate of 0.030.
        /// </summary>
        public override decimal AnnualLocalTaxWithheld
        {
            get
            {
                if (this.Data.ContainsKey("AnnualLocalTaxWithheld"))
                {
                    return ((decimal)this.Data["AnnualLocalTaxWithheld"]);
                }
                return new decimal(0);
            }
        }


        #endregion
    }
}
