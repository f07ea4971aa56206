/*
 * Acts as the submitter for one filing option. It reports support only for the option whose SpecID
 * is -99, carries a wizard state built from its constructor arguments, and gives the wizard the
 * page for each requested page ID. The wizard reads the state through GetState, and the same
 * object is passed into the page this class creates, so values set here reach that page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using Syvetix.GALVADOR;
using Syvetix.Registration;

namespace Syvetix.StandAloneFiler
{
    public class PTSEngineSubmitter : System.Windows.Forms.Form, ISubmitter
    {
        
        private PTSEngineSubmitterWizardState wizardState;
        private string type;
        private string jur;
        private DateTime repDate;
        private Registration.RegistrationInfo registrationInfo;
        private string dataDir;

        public PTSEngineSubmitter(string type, string jur, DateTime repDate, Registration.RegistrationInfo registrationInfo, string dataDir, string submissionType, int atlasID,string returnName, string agencyName)
        {
            this.type = type;
            this.jur = jur;
            this.repDate = repDate;
            this.registrationInfo = registrationInfo;
            this.dataDir = dataDir;
            // Every argument is copied into the state. atlasID becomes its decimal string, so 42
            // is stored as "42".
            this.wizardState = new PTSEngineSubmitterWizardState();
            this.wizardState.type = type;
            this.wizardState.jur = jur;
            this.wizardState.repDate = repDate;
            this.wizardState.RegistrationInfo = registrationInfo;
            this.wizardState.dataDir = dataDir;
            this.wizardState.atlasEFileID = atlasID.ToString();
            this.wizardState.submissiontype = submissionType;
            this.wizardState.returnName = returnName;
            this.wizardState.agencyName = agencyName;
        }

        /// <summary>
        /// Leaves wizardState null, so GetState returns null for an instance built this way.
        /// </summary>
        public PTSEngineSubmitter()
        {
        }

        #region ISubmitter Members
        public WizardControl.WizardState GetState()
        {
            return wizardState;
        }

        public bool IsSupported(EFileOption efo)
        {
            if (efo.SpecID == -99)
            {
                return true;
            }

            return false;
        }

        public WizardControl.WizardPage GetNext(string id)
        {
            // make sure the ID that is being passed for the next WizardPage is not null or empty
            if ((id == null) || (id.Trim() == String.Empty))
            {
                // A null or blank ID shows an error box and returns null instead of a page.
                MessageBox.Show("Unable to display the next page of the Submission Wizard because a valid PageID was not specified.  The wizard will now exit.", "Error Display Next Page", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            WizardControl.WizardPage retVal = null;

            string id_upper = id.Trim().ToUpper();

            // IDs are matched after trimming and upper-casing, so " viewFilingInfo " selects the
            // VIEWFILINGINFO case. NEWSUBMITTERWIZARD and any unknown ID leave retVal null.
            switch (id_upper)
            {
                case "NEWSUBMITTERWIZARD":
                    break;
                case "VIEWFILINGINFO":
                    retVal = new Syvetix.WizardPages.InstructionsWithSubmit((PTSEngineSubmitterWizardState)wizardState);
                    break;
                
            }

            // retrieve a new WizardPage object for the specified ID
            return retVal;
        }
        #endregion
        
        private void InitializeComponent()
        {
           
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(492, 348);
            this.Name = "ManualInternetSubmitter";

        }
    }
}
