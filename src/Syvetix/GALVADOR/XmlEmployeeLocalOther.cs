/*
 * Maps the local-data properties of XmlEmployeeLocalData onto string keys of the inherited Data
 * dictionary. Each string property returns the value stored under its key, or null when the key is
 * absent. Each string setter writes through AddData under the same key, with false as the third
 * argument. The six decimal totals are read-only here: monthly, quarterly and annual wages and tax
 * withheld. Each returns 0 when its key is missing, so an absent figure looks the same as a stored
 * zero. The constructor passes the reader and parent straight to the base class.
 */
using System.Xml;

namespace Syvetix.GALVADOR
{
    public class XmlEmployeeLocalOther : XmlEmployeeLocalData
    {
        /// <summary>
        /// Adds no reading of its own, so whatever the base constructor does with reader and parent
        /// is all the setup an instance gets.
        /// </summary>
        public XmlEmployeeLocalOther(XmlReader reader, XmlData parent)
            : base(reader, parent)
        {
        }

        public override string PSDCode
        {
            get
            {
                // ContainsKey is checked first so a missing key yields null without using the
                // indexer; a stored value that is not a string would still make the cast throw.
                if (this.Data.ContainsKey("oPSDCode"))
                {
                    return (string)this.Data["oPSDCode"];
                }

                return null;
            }
            set
            {
                // Stores under the same key the getter reads, so a set followed by a get returns
                // the value just set; what the false flag means is decided by AddData.
                this.AddData("oPSDCode", value, false);
            }
        }

        public override string TaxType
        {
            get
            {
                // Unlike the other string keys in this class, TaxType is read from a key with no
                // prefix.
                if (this.Data.ContainsKey("TaxType"))
                {
                    return (string)this.Data["TaxType"];
                }

                return null;
            }
            set
            {
                this.AddData("TaxType", value, false);
            }
        }

        public override string Description
        {
            get
            {
                // Description is stored under LocalOtherDescription, a key that does not match the
                // property name.
                if (this.Data.ContainsKey("LocalOtherDescription"))
                {
                    return (string)this.Data["LocalOtherDescription"];
                }

                return null;
            }
            set
            {
                this.AddData("LocalOtherDescription", value, false);
            }
        }

        public override string Address1
        {
            get
            {
                // The address fields read keys with the oh prefix, while PSDCode and WorksiteID
                // use o; the prefix is part of the key and must match exactly.
                if (this.Data.ContainsKey("ohAddress1"))
                {
                    return (string)this.Data["ohAddress1"];
                }

                return null;
            }
            set
            {
                this.AddData("ohAddress1", value, false);
            }
        }

        public override string Address2
        {
            get
            {
                if (this.Data.ContainsKey("ohAddress2"))
                {
                    return (string)this.Data["ohAddress2"];
                }

                return null;
            }
            set
            {
                this.AddData("ohAddress2", value, false);
            }
        }

        public override string City
        {
            get
            {
                if (this.Data.ContainsKey("ohCity"))
                {
                    return (string)this.Data["ohCity"];
                }

                return null;
            }
            set
            {
                this.AddData("ohCity", value, false);
            }
        }

        public override string HomeState
        {
            get
            {
                // HomeState reads the key ohState, so the property name and the key differ.
                if (this.Data.ContainsKey("ohState"))
                {
                    return (string)this.Data["ohState"];
                }

                return null;
            }
            set
            {
                this.AddData("ohState", value, false);
            }
        }

        public override string Zip
        {
            get
            {
                if (this.Data.ContainsKey("ohZip"))
                {
                    return (string)this.Data["ohZip"];
                }

                return null;
            }
            set
            {
                this.AddData("ohZip", value, false);
            }
        }

        public override string ZipExtension
        {
            get
            {
                if (this.Data.ContainsKey("ohZipExtension"))
                {
                    return (string)this.Data["ohZipExtension"];
                }

                return null;
            }
            set
            {
                this.AddData("ohZipExtension", value, false);
            }
        }

        public override string WorksiteID
        {
            get
            {
                if (this.Data.ContainsKey("oWorksiteID"))
                {
                    return (string)this.Data["oWorksiteID"];
                }

                return null;
            }
            set
            {
                this.AddData("oWorksiteID", value, false);
            }
        }

        public override string HomePSDCode
        {
            get
            {
                // HomePSDCode uses ohPSDCode, a separate key from PSDCode's oPSDCode, so setting
                // one leaves the other unchanged.
                if (this.Data.ContainsKey("ohPSDCode"))
                {
                    return (string)this.Data["ohPSDCode"];
                }

                return null;
            }
            set
            {
                this.AddData("ohPSDCode", value, false);
            }
        }

        /// <summary>
        /// No setter is declared, so this class gives callers no way to write this total.
        /// </summary>
        public override decimal MonthlyLocalWages
        {
            get
            {
                if (this.Data.ContainsKey("MonthlyOtherLocalWages"))
                {
                    // The unboxing cast needs the stored object to be exactly a decimal; a boxed
                    // double or a string under this key would throw InvalidCastException.
                    return (decimal)this.Data["MonthlyOtherLocalWages"];
                }

                // A missing key gives 0m; for example, a record with no MonthlyOtherLocalWages
                // entry reports 0.00 for monthly wages.
                return 0m;
            }
        }

        public override decimal MonthlyLocalTaxWithheld
        {
            get
            {
                if (this.Data.ContainsKey("MonthlyOtherLocalTaxWithheld"))
                {
                    return (decimal)this.Data["MonthlyOtherLocalTaxWithheld"];
                }

                return 0m;
            }
        }

        public override decimal QuarterlyLocalWages
        {
            get
            {
                // The quarterly and annual totals follow the same pattern, each reading a key with
                // Other in its name.
                if (this.Data.ContainsKey("QuarterlyOtherLocalWages"))
                {
                    return (decimal)this.Data["QuarterlyOtherLocalWages"];
                }

                return 0m;
            }
        }

        public override decimal QuarterlyLocalTaxWithheld
        {
            get
            {
                if (this.Data.ContainsKey("QuarterlyOtherLocalTaxWithheld"))
                {
                    return (decimal)this.Data["QuarterlyOtherLocalTaxWithheld"];
                }

                return 0m;
            }
        }

        public override decimal AnnualLocalWages
        {
            get
            {
                if (this.Data.ContainsKey("AnnualOtherLocalWages"))
                {
                    return (decimal)this.Data["AnnualOtherLocalWages"];
                }

                return 0m;
            }
        }

        public override decimal AnnualLocalTaxWithheld
        {
            get
            {
                if (this.Data.ContainsKey("AnnualOtherLocalTaxWithheld"))
                {
                    return (decimal)this.Data["AnnualOtherLocalTaxWithheld"];
                }

                // As with every total here, an absent AnnualOtherLocalTaxWithheld reads as zero
                // rather than null.
                return 0m;
            }
        }
    }
}
