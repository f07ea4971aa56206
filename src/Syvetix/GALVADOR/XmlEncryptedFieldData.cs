namespace Syvetix.GALVADOR
{
    using System.Xml;

    /// <summary>
    /// Provides access to the Encrypted Field information in an GALVADOR xml file.
    /// </summary>
    public class XmlEncryptedFieldData : XmlData
    {
        /// <summary>
        /// Maps one field name to the key type used for it.
        /// </summary>
        public XmlEncryptedFieldData(XmlReader reader, XmlData parent)
            : base(reader, parent)
        {
        }

        /// <summary>
        /// Name of the field that contains encrypted data.
        /// </summary>
        public string FieldName
        {
            get
            {
                return GetStringValue("FieldName");
            }
        }

        /// <summary>
        /// "SSN", "ID", etc. Name of the key used to encrypt/decrypt.
        /// </summary>
        public string KeyType
        {
            get
            {
                // Compared with key type names, so the case and spelling must match those names
                // exactly.
                return GetStringValue("KeyType");
            }
        }
    }
}
