namespace Syvetix.GALVADOR
{
    using System.Xml;

    /// <summary>
    /// The <Dependent DependentID=".."> child of an employee.
    /// </summary>
    public class XmlDependentData : XmlData
    {
        public XmlDependentData(XmlReader reader, XmlData parent) : base(reader, parent)
        {
        }
    }
}
