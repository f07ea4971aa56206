/*
 * Gives tests a one-call way to run a scalar query against the SQL Server at a fixed local
 * address, and a fresh empty folder under the temp path for each call.
 */
using System;
using System.Data.SqlClient;
using System.IO;

namespace Syvetix.Tests
{
    /// <summary>Reads the SQL Server stand-in that test.sh starts, and gives each test its own Center folder.</summary>
    public static class StandIn
    {
        public const string Server = "127.0.0.1";
        public const string Admin = "sa", AdminPassword = "SaPass1";

        public static object Scalar(string database, string sql)
        {
            // The database name is placed as the Initial Catalog, and the connection uses SQL
            // authentication with the admin login.
            using (SqlConnection con = new SqlConnection("Data Source=" + Server + ";Initial Catalog=" + database + ";User Id=" + Admin + ";Password=" + AdminPassword))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static string NewFolder()
        {
            // The Guid "N" format is 32 hex digits with no hyphens, so each call makes a
            // differently named folder.
            string dir = Path.Combine(Path.GetTempPath(), "syvetix-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
