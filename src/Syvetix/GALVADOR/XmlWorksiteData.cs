/*
 * Holds one worksite's ID, PSD code and address fields, either parsed from a node or created in
 * code for a given worksite ID. The w-prefixed key names match those the employee code reads from
 * the company's worksite data, such as wState for new-hire states. Getters return null for missing
 * keys, and setters write through AddData.
 */
namespace Syvetix.GALVADOR
{
    using System.Xml;

    public class XmlWorksiteData : XmlData
    {
        #region Constructors
        public XmlWorksiteData(XmlReader reader, XmlData parent)
            : base(reader, parent)
        {
        }

        /// <summary>
        /// Creates a node named Worksite without XML input and stores the ID through the WorksiteID
        /// setter after the base constructor has run.
        /// </summary>
        public XmlWorksiteData(XmlData parent, string worksiteID)
            : base(parent, "Worksite")
        {
            this.WorksiteID = worksiteID;
        }
        #endregion

        #region Properties
        /// <summary>
        /// WorksiteID is read through GetStringValue and written with true as AddData's third
        /// argument, while the w-prefixed fields use the ContainsKey pattern and pass false.
        /// </summary>
        public string WorksiteID
        {
            get
            {
                return GetStringValue("WorksiteID");
            }
            set
            {
                this.AddData("WorksiteID", value, true);
            }
        }

        /// <summary>
        /// A null argument is passed on to AddData unchanged; unlike the local W-2 setters, no key
        /// is removed first.
        /// </summary>
        public string wPSDCode
        {
            get
            {
                if (this.Data.ContainsKey("wPSDCode"))
                {
                    return ((string)this.Data["wPSDCode"]);
                }
                return null;
            }
            set
            {
                this.AddData("wPSDCode", value, false);
            }
        }

        public string wAddress1
        {
            get
            {
                if (this.Data.ContainsKey("wAddress1"))
                {
                    return ((string)this.Data["wAddress1"]);
                }
                return null;
            }
            set
            {
                this.AddData("wAddress1", value, false);
            }
        }

        public string wAddress2
        {
            get
            {
                if (this.Data.ContainsKey("wAddress2"))
                {
                    return ((string)this.Data["wAddress2"]);
                }
                return null;
            }
            set
            {
                this.AddData("wAddress2", value, false);
            }
        }

        public string wCity
        {
            get
            {
                if (this.Data.ContainsKey("wCity"))
                {
                    return ((string)this.Data["wCity"]);
                }
                return null;
            }
            set
            {
                this.AddData("wCity", value, false);
            }
        }

        /// <summary>
        /// The key name wState matches the one the employee constructor looks up in the company's
        /// worksite data for new-hire states.
        /// </summary>
        public string wState
        {
            get
            {
                if (this.Data.ContainsKey("wState"))
                {
                    return ((string)this.Data["wState"]);
                }
                return null;
            }
            set
            {
                this.AddData("wState", value, false);
            }
        }

        /// <summary>
        /// wZip and wZipExtension are separate keys; nothing here joins them.
        /// </summary>
        public string wZip
        {
            get
            {
                if (this.Data.ContainsKey("wZip"))
                {
                    return ((string)this.Data["wZip"]);
                }
                return null;
            }
            set
            {
                this.AddData("wZip", value, false);
            }
        }

        public string wZipExtension
        {
            get
            {
                if (this.Data.ContainsKey("wZipExtension"))
                {
                    return ((string)this.Data["wZipExtension"]);
                }
                return null;
            }
            set
            {
                this.AddData("wZipExtension", value, false);
            }
        }

        #endregion
    }
}
