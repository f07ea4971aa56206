namespace Syvetix.GALVADOR
{
    using System.Xml;

    /// <summary>
    /// Provides access to the StateCreditReduction node and attributes of an Xml company file.
    /// </summary>
    public class Xml940StateCreditReductionData : XmlData
    {
        public Xml940StateCreditReductionData(XmlReader reader, XmlData parent) : base(reader, parent)
        {
        }

        /// <summary>
        /// State whose credit reduction applies on the 940.
        /// </summary>
        public string State
        {
            get
            {
                return GetStringValue("State");
            }
        }
    }
}
