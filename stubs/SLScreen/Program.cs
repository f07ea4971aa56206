// Stand-in for the Dynamics SL screen 0275000 that the Syvetix Center logon starts hidden (PR\0275000.exe).
// As Dynamics SL does when a signed-in user opens a screen, it records that user, the company and its
// database in the system database's Access table (the session comes from its own settings), stays open
// until it is closed, and then removes its Access row.
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Threading;

namespace Stubs.SLScreen
{
    public static class Program
    {
        private const string ScreenNumber = "0275000";

        public static void Main()
        {
            var settings = ConfigurationManager.AppSettings;
            Run(settings["SystemDatabase"], "INSERT INTO Access (UserId, CompanyID, DatabaseName, ScrnNbr, ComputerName) VALUES (@user, @company, @db, @screen, @host)",
                settings["UserId"], settings["CompanyID"], settings["DatabaseName"]);
            Thread.Sleep(TimeSpan.FromSeconds(int.Parse(settings["StayOpenSeconds"])));
            Run(settings["SystemDatabase"], "DELETE FROM Access WHERE UserId = @user AND CompanyID = @company AND DatabaseName = @db AND ScrnNbr = @screen AND ComputerName = @host",
                settings["UserId"], settings["CompanyID"], settings["DatabaseName"]);
        }

        private static void Run(string connectionString, string sql, string user, string company, string db)
        {
            using (SqlConnection con = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                con.Open();
                cmd.Parameters.AddWithValue("@user", user);
                cmd.Parameters.AddWithValue("@company", company);
                cmd.Parameters.AddWithValue("@db", db);
                cmd.Parameters.AddWithValue("@screen", ScreenNumber);
                cmd.Parameters.AddWithValue("@host", Environment.MachineName);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
