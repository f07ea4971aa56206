/*
 * Exposes the workers' compensation class code of one node, read as a string through
 * GetStringValue.
 */
namespace Syvetix.GALVADOR
{
    using System.Xml;

    public class XmlWorkersCompensationData : XmlData
    {
        public XmlWorkersCompensationData(XmlReader reader, XmlData parent) : base(reader, parent)
        {
        }

        public string WCClassCode
        {
            get
            {
                return GetStringValue("WCClassCode");
            }
        }
    }
}
