using Syvetix;

namespace ZCustomInstaller
{
    /// <summary>One column of a table as the installer's column query describes it: name, default value and type.</summary>
    public class ColumnInfo
    {
        public string name;
        public string defaultValue;
        public string dataType;

        public ColumnInfo(GSSqlDataReader reader)
        {
            name = reader.GetString("ColumnName");
            defaultValue = reader.GetString("DefaultValue");
            dataType = reader.GetString("DataType");
        }
    }
}
