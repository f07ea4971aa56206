namespace Syvetix.GALVADOR.Editor
{
    /// <summary>
    /// A field shown on a key/value panel, with its type and whether a value is required.
    /// </summary>
    public class FieldNameAndDataType
    {
        public FieldNameAndDataType(string fieldName, string dataType, bool required)
        {
            FieldName = fieldName;
            DataType = dataType;
            Required = required;
        }

        public string FieldName { get; set; }
        public string DataType { get; set; }
        public bool Required { get; set; }
    }
}
