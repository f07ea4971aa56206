/*
 * Pairs a named submission value with a string naming its encryption key type. The parameterless
 * constructor is private, so other code must supply all three values.
 */
using System;

namespace Syvetix.GALVADOR
{
    [Serializable]
    public class SubmissionParameter
    {
        private SubmissionParameter() { }

        public SubmissionParameter(string name, object value, string encryptionKeyType)
        {
            Name = name;
            Value = value;
            EncryptionKeyType = encryptionKeyType;
        }

        public string Name { get; set; }
        public object Value { get; set; }
        public string EncryptionKeyType { get; set; }

        public override string ToString()
        {
            // EncryptionKeyType is left out of this text.
            return string.Format("Name: {0} - Value: {1}", Name, Value);
        }
    }
}
