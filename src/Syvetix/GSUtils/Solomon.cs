using System.Data.SqlClient;

namespace Syvetix.GSUtils
{
    /// <summary>
    /// Questions asked of a Dynamics SL system database.
    /// </summary>
    public static class Solomon
    {
        /// <summary>
        /// True when the SL user has view rights on any screen of the company in AccessDetRights,
        /// given to the user or to all users, for that company or for all companies.
        /// </summary>
        public static bool ValidateSLUserCompanyAccessLevel(string connStr, string slUser, string sysDB, string companyID)
        {
            using (SqlConnection con = new SqlConnection(connStr))
            {
                con.Open();
                con.ChangeDatabase(sysDB);
                using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM AccessDetRights WHERE ViewRights = 1"
                    + " AND (UserId = @userId OR UserId = '[ALL]') AND (CompanyID = @companyId OR CompanyID = '[ALL]')", con))
                {
                    cmd.Parameters.AddWithValue("@userId", slUser ?? "");
                    cmd.Parameters.AddWithValue("@companyId", companyID ?? "");
                    return SqlUtils.ExecuteScalarInt(cmd) > 0;
                }
            }
        }
    }
}
