/*
 * Wraps a SqlDataReader so that callers read columns by name and get a blank, zero or
 * DateTime.MinValue instead of a database NULL. The explicit cast is the only way to build one,
 * and the wrapper then owns the reader: Close and Dispose act on it. The index-based members pass
 * the reader's raw values through, while the name-based getters find the ordinal with GetOrdinal,
 * test IsDBNull, and convert anything else with Convert.
 */
using System;
using System.Data.SqlClient;

namespace Syvetix
{
    /// <summary>
    /// A SqlDataReader read by column name, with blanks for NULLs.
    /// </summary>
    public class GSSqlDataReader : IDisposable
    {
        private readonly SqlDataReader reader;

        private GSSqlDataReader(SqlDataReader reader)
        {
            this.reader = reader;
        }

        public static explicit operator GSSqlDataReader(SqlDataReader reader)
        {
            return new GSSqlDataReader(reader);
        }

        public int FieldCount
        {
            get { return reader.FieldCount; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public string GetName(int i)
        {
            return reader.GetName(i);
        }

        public object GetValue(int i)
        {
            return reader.GetValue(i);
        }

        public object this[int i]
        {
            // Unlike the typed getters, this hands back DBNull.Value for a NULL column.
            get { return reader[i]; }
        }

        public string GetString(int i)
        {
            // A non-NULL value of any type is turned into text with ToString, so a number column
            // also reads as text here.
            return reader.IsDBNull(i) ? "" : reader.GetValue(i).ToString();
        }

        public string GetString(string column)
        {
            return GetString(reader.GetOrdinal(column));
        }

        public decimal GetDecimal(string column)
        {
            int i = reader.GetOrdinal(column);
            // GetOrdinal throws for a column name the result does not have, so a misspelt name
            // fails rather than reading as zero.
            return reader.IsDBNull(i) ? 0m : Convert.ToDecimal(reader.GetValue(i));
        }

        public int GetInt(string column)
        {
            int i = reader.GetOrdinal(column);
            return reader.IsDBNull(i) ? 0 : Convert.ToInt32(reader.GetValue(i));
        }

        public DateTime GetDate(string column)
        {
            int i = reader.GetOrdinal(column);
            return reader.IsDBNull(i) ? DateTime.MinValue : Convert.ToDateTime(reader.GetValue(i));
        }

        public void Close()
        {
            reader.Close();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
