using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security;
using System.Text;
using Syvetix.GSUtils;

namespace Syvetix
{
    public static class SqlUtils
    {
        /// <summary>
        /// An open connection to the connection string's database.
        /// </summary>
        public static SqlConnection GetNewConnection(string connStr)
        {
            SqlConnection con = new SqlConnection(connStr);
            con.Open();
            return con;
        }

        public static void ExecuteNonQuery(string sql, string connStr)
        {
            using (SqlConnection con = GetNewConnection(connStr))
            using (SqlCommand cmd = new SqlCommand(sql, con))
                cmd.ExecuteNonQuery();
        }

        public static DataTable ExecuteReader(string sql, string connStr)
        {
            using (SqlConnection con = GetNewConnection(connStr))
                return ExecuteReader(sql, con);
        }

        public static DataTable ExecuteReader(string sql, SqlConnection con)
        {
            DataTable dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter(sql, con))
                da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// A reader over the query; a closed connection is opened and left open for the caller.
        /// </summary>
        public static GSSqlDataReader GetReader(string sql, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
                con.Open();
            using (SqlCommand cmd = new SqlCommand(sql, con))
                return (GSSqlDataReader)cmd.ExecuteReader();
        }

        /// <summary>
        /// A reader over the query on a connection of its own, closed with the reader.
        /// </summary>
        public static GSSqlDataReader GetReader(string sql, string connStr)
        {
            SqlConnection con = GetNewConnection(connStr);
            using (SqlCommand cmd = new SqlCommand(sql, con))
                return (GSSqlDataReader)cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// The query counting the rows a SELECT returns (its ORDER BY dropped).
        /// </summary>
        public static string GetCountSql(string selectSql)
        {
            int order = selectSql.LastIndexOf("ORDER BY", StringComparison.OrdinalIgnoreCase);
            if (order >= 0)
                selectSql = selectSql.Substring(0, order);
            return "SELECT COUNT(*) FROM (" + selectSql + ") AS counted";
        }

        /// <summary>
        /// A SELECT of the table's columns that hold a value other than blank in some row.
        /// </summary>
        public static string GetNonEmptyColumnsSql(string table, SqlConnection con)
        {
            DataTable dt = ExecuteReader("SELECT * FROM [" + table + "]", con);
            StringBuilder cols = new StringBuilder();
            foreach (DataColumn c in dt.Columns)
            {
                foreach (DataRow r in dt.Rows)
                {
                    if (r[c] != DBNull.Value && r[c].ToString().Trim() != "")
                    {
                        cols.Append(cols.Length == 0 ? "" : ", ").Append("[" + c.ColumnName + "]");
                        break;
                    }
                }
            }
            return "SELECT " + (cols.Length == 0 ? "*" : cols.ToString()) + " FROM [" + table + "]";
        }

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

        /// <summary>
        /// The earliest date SQL Server stores; the payroll export writes it for "no date".
        /// </summary>
        public static readonly DateTime DateMinValue = new DateTime(1900, 1, 1);

        /// <summary>
        /// Writes the table as a spreadsheet (an HTML table Excel opens) under the title and
        /// description; with no path, to &lt;data directory&gt;\Reports\&lt;title&gt;.xls. Returns the path.
        /// </summary>
        public static string WriteTableToExcel(DataTable dt, string path, string title, string desc)
        {
            if (string.IsNullOrEmpty(path))
            {
                string dir = Path.Combine(GeneralProperties.GSCDataDirectory, "Reports");
                Directory.CreateDirectory(dir);
                path = Path.Combine(dir, FileUtils.GetFileSafeName(string.IsNullOrEmpty(title) ? "Export" : title) + ".xls");
            }
            StringBuilder sb = new StringBuilder("<html><body><h3>" + SecurityElement.Escape(title) + "</h3><p>" + SecurityElement.Escape(desc) + "</p><table border=\"1\"><tr>");
            foreach (DataColumn c in dt.Columns)
                sb.Append("<th>").Append(SecurityElement.Escape(c.ColumnName)).Append("</th>");
            sb.Append("</tr>");
            foreach (DataRow r in dt.Rows)
            {
                sb.Append("<tr>");
                foreach (object v in r.ItemArray)
                    sb.Append("<td>").Append(SecurityElement.Escape(v.ToString())).Append("</td>");
                sb.Append("</tr>");
            }
            File.WriteAllText(path, sb.Append("</table></body></html>").ToString());
            return path;
        }
    }
}
