/*
 * Exposes the TotalName and State values of one total node through GetStringValue; nothing is
 * parsed, computed or written back.
 */
namespace Syvetix.GALVADOR
{
    using System.Xml;

    public class XmlTotalData : XmlData
    {
        public XmlTotalData(XmlReader reader, XmlData parent) : base(reader, parent)
        {
        }

        #region Properties

        public string TotalName
        {
            get
            {
                return GetStringValue("TotalName");
            }
        }

        public string State
        {
            get
            {
                return GetStringValue("State");
            }
        }

        #endregion

    }
}
