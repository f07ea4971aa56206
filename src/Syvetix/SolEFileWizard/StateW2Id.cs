using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Syvetix.GSUtils;
using Syvetix.WizardControl;

namespace Syvetix.SolEFileWizard
{
	public partial class StateW2Id : WizardPage
	{
		private SolWizardState sws;

		List<int> editedRows = new List<int>();
		List<StateID> stateIDs = new List<StateID>();

        public StateW2Id()
            : base()
        {
            InitializeComponent();
        }

		/* 
         * WizSetupPage() is always called before a page appears and should contain 
         * all Page initializations using the NavigationDirection to determine which direction 
         * the user came to this page.
         */
        public override void WizSetupPage(NavigationDirection nd)
        {
			sws = (SolWizardState)State;

			// Clear lists
			editedRows.Clear();
			stateIDs.Clear();

            try
            {
				// Grab a list of states and the states W2 Tax IDs
				using (SqlConnection conn = new SqlConnection(sws.ConnectionString))
				{
					conn.Open();

					using (SqlCommand cmd = new SqlCommand("", conn))
					{
						// Just grab Deduction rows that sol has w2 info.. as that is off the state w2 id
						cmd.CommandText = "SELECT d.[State] as W2State, State_EmployerID as StateID from Deduction d " +
							"inner join W2StateLocal w on w.[State] = d.[State] and w.SLType = d.DedType and d.CalYr = w.CalYr " +
							"where SLType = 'S' and w.CalYr = @calYr group by d.[State], d.DedId, State_EmployerID";
						cmd.Parameters.AddWithValue("@calYr", sws.ReportingYear.ToString());

						using (GSSqlDataReader rdr = (GSSqlDataReader)cmd.ExecuteReader())
						{
							while (rdr.Read())
							{
								// Several rows per state can come back because the query groups by
								// DedId, and only the first one read for each state is kept.
								StateID sid = new StateID(rdr.GetString("W2State"), rdr.GetString("StateID"));

								// Only add if it doesn't exist in the list already
								if (!stateIDs.Contains(sid))
								{
									stateIDs.Add(sid);
								}
							}
						}
					}						
				}
			}
            catch (Exception ex)
            {
                // On failure, the grid is still bound to whatever rows were read before the error,
                // which may be none.
                Logger.WriteToLog("Error grabbing states and stateW2 Tax IDs", ex);
            }

			dgvStateIDs.DataSource = stateIDs;
			dgvStateIDs.Refresh();

			// The table choice goes back to year-end only each time the page is shown.
			rbYearEndTable.Checked = true;
        }


        /* 
         * WizLeavingPage() is always called before a page is hidden and returns true if it is okay to 
         * hide this page and show the next or previous page. The NavigationDirection parameter determines 
         * whether the Next ">" or Previous "<" button was pressed.
         */
        public override bool WizLeavingPage(NavigationDirection nd)
        {
            // Leaving the page is never blocked. Edits are only written when Update is clicked.
            return true;
        }

		private void dgvStateIDs_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Only care about W2 Tax ID column
			if (e.ColumnIndex == 1 && !editedRows.Contains(e.RowIndex))
			{
				editedRows.Add(e.RowIndex);
			}
		}

		private void btnUpdateStateW2IDs_Click(object sender, EventArgs e)
		{
			// With no edited rows, nothing is written and no message is shown.
			if (editedRows.Count > 0)
			{
				try
				{
					using (SqlConnection conn = new SqlConnection(sws.ConnectionString))
					{
						conn.Open();

						using (SqlCommand cmd = new SqlCommand("", conn))
						{
							string yeQuery = "UPDATE W2StateLocal SET State_EmployerID = @Stat_Tax_ID WHERE State = @state and SLType = 'S' and CalYr = @calYr";
							// This sets CpnyTaxNbr on every state-type deduction row for that
							// state and year, not just one DedId.
							string masterQuery = "UPDATE Deduction SET CpnyTaxNbr = @Stat_Tax_ID WHERE State = @state and DedType = 'S' and CalYr = @calYr";

							foreach (int rowIndex in editedRows)
							{
								// The row index maps back to the bound StateID through the grid.
								// editedRows is cleared whenever the list is reloaded, so the
								// indexes stay in step with stateIDs.
								StateID sid = (StateID)dgvStateIDs.Rows[rowIndex].DataBoundItem;

								cmd.CommandText = yeQuery;

								cmd.Parameters.Clear();
								cmd.Parameters.AddWithValue("@Stat_Tax_ID", sid.StateW2ID);
								cmd.Parameters.AddWithValue("@state", sid.State);
								cmd.Parameters.AddWithValue("@calYr", sws.ReportingYear.ToString());
								cmd.ExecuteNonQuery();

								if (rbBothYEandMaster.Checked)
								{
									// The parameters set for the year-end update have the same
									// names as those in masterQuery, so only the command text
									// changes.
									cmd.CommandText = masterQuery;
									cmd.ExecuteNonQuery();
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					Logger.WriteToLog("Error updating tables with new state Tax Ids", ex);
					VisualUtils.ShowError("Unable to update your State W2 Tax IDs.", "Unexpected Error");
				}
			}
		} 
    }

    // simple class to store states and StateW2 IDs, has the Equals function to make sure
    // the states only show up once
    public class StateID : IComparable<StateID>, IComparable
    {
        private string state;
        private string stateW2ID;
        private List<string> otherIDs = new List<string>();

        public StateID()
        {
        }

        public StateID(string state, string id)
        {
            this.state = state;
            this.stateW2ID = id;
        }

        public string State
        {
            get { return state; }
            set { state = value; }
        }

        public string StateW2ID
        {
            get { return stateW2ID; }
            set { stateW2ID = value; }
        }

        public void AddOtherStateID(string id)
        {
            // No need for duplicates
            if (!otherIDs.Contains(id))
            {
                otherIDs.Add(id);
            }
        }

        /// <summary>
        /// Two items are equal when their State matches, whatever their IDs. This is what lets
        /// stateIDs.Contains drop later rows for a state already loaded.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Just need to make sure state is unique for adding to list
            if (obj is StateID && ((StateID)obj).State == State)
            {
                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Hashes on State alone so it stays consistent with Equals. A null State throws here.
        /// </summary>
        public override int GetHashCode()
        {
            // Just use state has base for hash code, as that is what we are using to determine equility
            return State.GetHashCode();
        }

        public int CompareTo(StateID other)
        {
            return State.CompareTo(other.State);
        }

        /// <summary>
        /// Any object that is not a StateID sorts before this one.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (obj is StateID)
            {
                return CompareTo((StateID)obj);
            }

            return -1;
        }

        public override String ToString()
        {
            return String.Format("{0} {1} ", State, StateW2ID);
        }
    }
    
}
