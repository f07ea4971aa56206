/*
 * Wizard page for entering a local W-2 ID for each state and locality of the current company. Each
 * visit builds a three-column DataTable from the company's saved GSLOCALIDS rows. It then adds a
 * blank row for every locality mapped in gslmapping that has no saved ID, using a web service's
 * local tax code list to turn mapped codes into state and jurisdiction. The table is bound to a
 * GenericMapper grid for editing. On leaving, SaveData replaces all of the company's GSLOCALIDS
 * rows with the table's contents in one transaction. LocalMapKey is the state-plus-locality key
 * used to detect rows already in the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.WizardControl;
using TalveNix;

namespace Syvetix.SolEFileWizard
{
	public class LocalW2IDs : WizardPage
    {
        /// <summary>
        /// Passed as the first argument of the local tax mapping service call.
        /// </summary>
        internal const string ServicePassword = "<service-password>";

        private Controls.GenericMapper localW2IDMapper;
        private SolWizardState solState;

        #region Set up one time from DB
        /// <summary>
        /// Rebuilt by CreateLocalTable on each setup, edited through localW2IDMapper and read by
        /// SaveData; the column names StateID, LocalCode and LocalID link all three.
        /// </summary>
        private DataTable localIDs;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public LocalW2IDs()
		{
			// Required designer support
			InitializeComponent();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
        {
			if( disposing )
            {
				if (components != null)
                {
					components.Dispose();
                }
            }
            base.Dispose( disposing );
		}

        #region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.localW2IDMapper = new Syvetix.Controls.GenericMapper();
            this.SuspendLayout();
            // 
            // localW2IDMapper
            // 
            this.localW2IDMapper.AllowMoreRows = false;
            this.localW2IDMapper.AlternatingBackColor = System.Drawing.Color.Gainsboro;
            this.localW2IDMapper.BackColor = System.Drawing.Color.White;
            this.localW2IDMapper.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(211)), ((System.Byte)(206)));
            this.localW2IDMapper.Location = new System.Drawing.Point(16, 24);
            this.localW2IDMapper.MainBackColor = System.Drawing.Color.White;
            this.localW2IDMapper.Name = "localW2IDMapper";
            this.localW2IDMapper.Size = new System.Drawing.Size(392, 224);
            this.localW2IDMapper.TabIndex = 15;
            // 
            // LocalW2IDs
            // 
            this.Controls.Add(this.localW2IDMapper);
            this.Name = "LocalW2IDs";
            this.Size = new System.Drawing.Size(544, 280);
            this.WizDescription = "Enter the Local W-2 IDs for the Localities that you have mapped";
            this.WizTitle = "Local W-2 ID Entry";
            this.ResumeLayout(false);
        }
		#endregion

        #region WizardPage Events
        public override void WizSetupPage(NavigationDirection nd)
        {
            // The table must exist before SetupMapper binds it to the grid. Because leaving the
            // page saves, each rebuild reflects what was last written.
            solState = (SolWizardState)State;
            CreateLocalTable();
            SetupMapper();
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            // Returning SaveData's result keeps the user on this page when the save fails.
            return SaveData();
            
        }
        #endregion

        private void CreateLocalTable()
        {

            TalveNix.PeldaRelSpace.PeldaRelSoapClient siteService = new TalveNix.PeldaRelSpace.PeldaRelSoapClient();
            // The service call and the dictionary fill below run before the try block, so their
            // failures are not logged by this method.
            TalveNix.PeldaRelSpace.GSLocalTaxCodeMappingForReporting[] localCodes = siteService.GetLocalTaxMappingsForReporting(ServicePassword, null, null, null, null, null);
            Dictionary<string, TalveNix.PeldaRelSpace.GSLocalTaxCodeMappingForReporting> localCodeList = new Dictionary<string, TalveNix.PeldaRelSpace.GSLocalTaxCodeMappingForReporting>();

            foreach(TalveNix.PeldaRelSpace.GSLocalTaxCodeMappingForReporting localCode in localCodes)
            {
                // Dictionary.Add throws ArgumentException if two service entries share a
                // GSLocalTaxCode.
                localCodeList.Add(localCode.GSLocalTaxCode, localCode);
            }

            localIDs = new DataTable();

            localIDs.Columns.Add("StateID");
            localIDs.Columns.Add("LocalCode");
            localIDs.Columns.Add("LocalID");

            try
            {
                using (SqlConnection oConn = SqlUtils.GetNewConnection(solState.ConnectionString))
                {

                    // get the current local ids from the GSLOCALIDS table for THIS company
                    List<LocalMapKey> localTaxIDList = new List<LocalMapKey>();

                    string sqlQuery = "SELECT STATE as StateID, LOCALITY as LocalCode, LOCALID as LocalID FROM GSLOCALIDS WHERE CompanyID = @CompanyID";
                    using (SqlCommand oCmd = new SqlCommand(sqlQuery, oConn))
                    {
                        // A null CompanyID is sent as an empty string, because a parameter whose
                        // value is null is treated as not supplied.
                        oCmd.Parameters.AddWithValue("@CompanyID", (object)solState.CompanyID ?? string.Empty);

                        using (GSSqlDataReader reader = (GSSqlDataReader)oCmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Each saved row is copied as it is, and its key is recorded so
                                // the mapping pass below does not add it a second time.
                                var locality = reader.GetString("LocalCode");

                                DataRow drow = localIDs.NewRow();

                                drow["StateID"] = reader.GetString("StateID");
                                localTaxIDList.Add(new LocalMapKey(reader.GetString("StateID"),locality));
                                drow["LocalCode"] = locality;
                                drow["LocalID"] = reader.GetString("LocalID");
                                localIDs.Rows.Add(drow);

                            }
                        }


                        // get the current local ids from mappings table for THIS company
                        oCmd.CommandText = "SELECT distinct gslocaltax from gslmapping WHERE CompanyID = @CompanyID";
                        // The command is reused with the same @CompanyID parameter. The first
                        // reader has already been disposed, which matters because a connection by
                        // default allows one open reader at a time.
                        using (GSSqlDataReader reader = (GSSqlDataReader)oCmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                var localTaxCode = reader.GetString("gslocaltax");

                                // Mapped codes that the service did not return are skipped.
                                if (localCodeList.ContainsKey(localTaxCode))
                                {
                                    var localCode = localCodeList[localTaxCode];
                                    // The locality is ReportingJurisdiction when set, otherwise
                                    // LocalCode, so tax codes sharing a jurisdiction collapse to
                                    // one row. For example, two codes in state S, both with
                                    // jurisdiction J, add the key S~J only once.
                                    var lmKey = new LocalMapKey(localCode.State, localCode.ReportingJurisdiction ?? localCode.LocalCode);
                                    // List.Contains uses LocalMapKey.Equals, so keys match by
                                    // state and locality text rather than by reference.
                                    if (localTaxIDList.Contains(lmKey) == false)
                                    {
                                        DataRow drow = localIDs.NewRow();

                                        drow["StateID"] = localCode.State;
                                        drow["LocalCode"] = localCode.ReportingJurisdiction ?? localCode.LocalCode;
                                        // New rows start with an empty ID for the user to fill in.
                                        drow["LocalID"] = "";
                                        localIDs.Rows.Add(drow);
                                        // Recording the key keeps later mapped codes with the same
                                        // state and locality from adding another row.
                                        localTaxIDList.Add(lmKey);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception exc)
            {
                Logger.WriteToLog("Error during CreateLocalTable() details:\r\n"+exc.ToString());
                throw;
            }

        }

        /// <summary>
        /// Builds the grid's three columns, State, Locality and Local W-2 ID, with widths 70, 120
        /// and 100, and binds them to localIDs.
        /// </summary>
        private void SetupMapper()
        {
            ArrayList cols = new ArrayList();
            Controls.GenericColumn col;

            col = new Controls.GenericColumn(Syvetix.Controls.ColumnTypes.Constant, "", null, null, "State", 70);
            cols.Add(col);

            col = new Controls.GenericColumn(Syvetix.Controls.ColumnTypes.Constant, "", null, null, "Locality", 120);
            cols.Add(col);

            col = new Controls.GenericColumn(Syvetix.Controls.ColumnTypes.TextBox, "", null, null, "Local W-2 ID", 100);
            cols.Add(col);

            // This overrides the designer's false, so the grid may gain rows beyond those loaded.
            localW2IDMapper.AllowMoreRows = true;
            localW2IDMapper.Init(cols, localIDs);
        }


        /// <summary>
        /// Deletes every GSLOCALIDS row for the company, then inserts one row per table row that
        /// has a StateID, all inside one transaction. A failure midway rolls back to the previous
        /// contents. It returns true after the commit, or false after logging the error and showing
        /// a message.
        /// </summary>
        private bool SaveData()
        {
            
            SqlTransaction trans = null;

            try
            {
                using(SqlConnection oConn = SqlUtils.GetNewConnection(solState.ConnectionString))
                {
                    try
                    {

                    // Deletion of existing local to local links
                    string sqlQuery = "DELETE FROM GSLOCALIDS WHERE COMPANYID=@CompanyID";

                    using(SqlCommand oCmd = new SqlCommand())
                    {
                        trans = oConn.BeginTransaction();
                        oCmd.Transaction = trans;
                        oCmd.Connection = oConn;
                        oCmd.CommandType = CommandType.Text; 
                        oCmd.CommandText = sqlQuery;
                        oCmd.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                        oCmd.ExecuteNonQuery();
                    
                        // now go through rows and save them
                        foreach(DataRow row in localIDs.Rows)
                        {
                            // Rows with no state, such as a blank added row, are skipped; a row
                            // with an empty LocalID is still saved.
                            if(row["StateID"] == System.DBNull.Value)
                                continue;

                            if(row["StateID"] == null)
                                continue;

                            sqlQuery = "INSERT INTO GSLOCALIDS(LOCALITY, STATE, LOCALID, COMPANYID) VALUES(@Locality, @State, @LocalID, @CompanyID)";
                            oCmd.CommandText = sqlQuery;
                            // The same command that ran the delete is reused, so its parameters
                            // are cleared and re-added on each pass.
                            oCmd.Parameters.Clear();
                            oCmd.Parameters.AddWithValue("@Locality", row["LocalCode"]);
                            oCmd.Parameters.AddWithValue("@State", row["StateID"]);
                            oCmd.Parameters.AddWithValue("@LocalID", row["LocalID"]);
                            oCmd.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                            
                            // now execute the statement for the existing row
                            oCmd.ExecuteNonQuery();
                        }
                    }

                    trans.Commit();
                    }
                    catch
                    {
                        // trans is still null if BeginTransaction itself failed, leaving nothing
                        // to roll back; the exception then reaches the outer handler.
                        if(trans != null)
                            trans.Rollback();
                        throw;
                    }
                }

            }
            catch(Exception exc)
            {
                Logger.WriteToLog("Error saving Local Mapings.", exc);
                VisualUtils.ShowError("An error occured while saving the local mappings to the database.  Please check the connection to the Dynamics SL Database, restart the Tax Filing Center and try again.", "Unable to Save Mappings");
                
                return false;
            }
            return true;
        }

        public override string WizGetHelp()
        {
            return "SolomonLocalIDs";
        }
    }

    /// <summary>
    /// Key made of a state and a locality. Equals compares both strings, and GetHashCode hashes the
    /// State~LocalCode text, so equal keys hash alike. CompareTo orders keys by State, then by
    /// LocalCode.
    /// </summary>
    public class LocalMapKey : IComparable
    {
        private string state;
        private string localcode;

        /// <summary>
        /// Leaves both parts null. CompareTo calls State.CompareTo, so State must be set before
        /// keys are ordered.
        /// </summary>
        public LocalMapKey()
        {}

        public LocalMapKey(string state, string localcode)
        {
            this.state = state;
            this.localcode = localcode;
        }

        public string State
        {
            get
            {
                return this.state;
            }
            set
            {
                this.state = value;
            }
        }

        public string LocalCode
        {
            get
            {
                return this.localcode;
            }
            set
            {
                this.localcode = value;
            }
        }
        #region IComparable Members

        public override string ToString()
        {
            // Example: state S and locality L give "S~L". The separator keeps "A"+"BC" and
            // "AB"+"C" distinct.
            return this.State + "~" + this.LocalCode;
        }

        public int CompareTo(object o)
        {
            if (o is LocalMapKey)
            {
                LocalMapKey lmk = (LocalMapKey)o;

                if (this.State.CompareTo(lmk.State) == 0)
                    return this.LocalCode.CompareTo(lmk.LocalCode);
                else
                    return this.State.CompareTo(lmk.State);
            }

            // For other types, both sides are compared by their ToString text.
            return this.ToString().CompareTo(o.ToString());
        }

        public override bool Equals(object o)
        {
            // The argument is cast directly, so it must be a LocalMapKey.
            LocalMapKey lmk = (LocalMapKey)o;

            return this.State == lmk.State && this.LocalCode == lmk.LocalCode;
        }

        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }

        #endregion
    }

}
