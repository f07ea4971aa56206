using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;

namespace Syvetix
{
    public static class SqlUtils
    {
        public static int ExecuteScalarInt(string sql, SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                return ExecuteScalarInt(cmd);
            }
        }

        public static int ExecuteScalarInt(SqlCommand cmd)
        {
            object o = cmd.ExecuteScalar();
            return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
        }

        public static string ExecuteScalarString(SqlCommand cmd)
        {
            object o = cmd.ExecuteScalar();
            return o == null || o == DBNull.Value ? null : o.ToString();
        }

        /// <summary>
        /// Writes the table as text: the title, the description, then the columns padded to their widest value.
        /// </summary>
        public static void SaveTableToText(DataTable dt, string path, string title, string desc)
        {
            int[] widths = new int[dt.Columns.Count];
            for (int c = 0; c < dt.Columns.Count; c++)
            {
                widths[c] = dt.Columns[c].ColumnName.Length;
                foreach (DataRow r in dt.Rows)
                    widths[c] = Math.Max(widths[c], r[c].ToString().Length);
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(title);
            sb.AppendLine(desc);
            for (int c = 0; c < dt.Columns.Count; c++)
                sb.Append(dt.Columns[c].ColumnName.PadRight(widths[c] + 2));
            sb.AppendLine();
            foreach (DataRow r in dt.Rows)
            {
                for (int c = 0; c < dt.Columns.Count; c++)
                    sb.Append(r[c].ToString().PadRight(widths[c] + 2));
                sb.AppendLine();
            }
            File.WriteAllText(path, sb.ToString());
        }
    }
}
