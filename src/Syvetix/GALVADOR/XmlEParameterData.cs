/*
 * Exposes an EParameter node's name, data type and value as strings; the value is returned as
 * stored and is not converted using DataType.
 */
namespace Syvetix.GALVADOR
{
    using System.Xml;

    public class XmlEParameterData : XmlData
    {
        public XmlEParameterData(XmlReader reader, XmlData parent) : base(reader, parent)
        {
        }

        public string EParameterName
        {
            get
            {
                // EParameterName reads the key Name, not EParameterName.
                return GetStringValue("Name");
            }
        }

        public string DataType
        {
            get
            {
                return GetStringValue("DataType");
            }
        }

        public string Value
        {
            get
            {
                return GetStringValue("Value");
            }
        }
    }
}
