/*
 * Lists the employees in the state's major and minor SSN verification problem lists, one line
 * each. A button click writes each non-empty list to its own report through
 * StandAloneFilerFactory.WriteEmpsToExcel.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;
using TalveNix.PeldaRelSpace;

namespace Syvetix.WizardPages
{
    /// <summary>
    /// The employees the SSN verification found problems with; they can be saved as a report.
    /// </summary>
    public class SSNDetResults : WizardPage
    {
        private readonly ListBox lbProblems = new ListBox();
        private readonly Button btnReport = new Button();

        public SSNDetResults()
        {
            Name = "SSNDetResults";
            StateName = "StandAloneFilerWizardState";
            WizTitle = "SSN Verification Problems";
            WizDescription = "Correct these employees in your payroll before you file.";
            lbProblems.SetBounds(16, 16, 500, 200);
            lbProblems.Name = "lbProblems";
            btnReport.SetBounds(16, 224, 160, 26);
            btnReport.Name = "btnReport";
            btnReport.Text = "Save Problem Report";
            btnReport.Click += delegate { WriteReport(); };
            Controls.Add(lbProblems);
            Controls.Add(btnReport);
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            StandAloneFilerWizardState ws = (StandAloneFilerWizardState)State;
            // Cleared first, so a second visit to the page does not list anyone twice.
            lbProblems.Items.Clear();
            // Major problems come first, then minor ones; a null list is read as an empty one.
            // Each line is the employee id, first name and last name, then a colon and errCode.
            foreach (ArrayList list in new ArrayList[] { ws.ssvMajorProblems, ws.ssvMinorProblems })
                foreach (WSBriefTypicaEmployee emp in list ?? new ArrayList())
                    lbProblems.Items.Add(string.Format("{0} {1} {2}: {3}", emp.EmployeeID, emp.FirstName, emp.LastName, emp.errCode));
        }

        /// <summary>
        /// Writes the serious and the minor problems, one report each.
        /// </summary>
        public void WriteReport()
        {
            StandAloneFilerWizardState ws = (StandAloneFilerWizardState)State;
            // A list is written only when it is non-null and has items, so one click writes zero,
            // one or two reports.
            if (ws.ssvMajorProblems != null && ws.ssvMajorProblems.Count > 0)
                StandAloneFilerFactory.WriteEmpsToExcel(ws.ssvMajorProblems, "SSN Verification Major Problems", "Employees whose record, SSN or EIN the SSA could not find");
            if (ws.ssvMinorProblems != null && ws.ssvMinorProblems.Count > 0)
                StandAloneFilerFactory.WriteEmpsToExcel(ws.ssvMinorProblems, "SSN Verification Minor Problems", "Employees whose name, gender or birth date does not match the SSA's records");
        }
    }
}
