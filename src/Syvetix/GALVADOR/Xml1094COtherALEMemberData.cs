/*
 * Exposes one OtherALEMember node's OtherALEMemberID as a string read through GetStringValue; the
 * node has no other accessor here.
 */
namespace Syvetix.GALVADOR
{
    using System.Xml;

    public class Xml1094COtherALEMemberData : XmlData
    {
        public Xml1094COtherALEMemberData(XmlReader reader, XmlData parent)
            : base(reader, parent)
        {
        }

        #region Providing Business Methods

        public string OtherALEMemberID
        {
            get
            {
                return GetStringValue("OtherALEMemberID");
            }
        }

        #endregion
    }
}
