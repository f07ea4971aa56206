/*
 * Holds the values for one engine submission run. The PTSEngineSubmitter constructor fills in the
 * filing details, while filingComplete and clickedFinish start false for every new instance.
 */
using System;
using System.Windows.Forms;

using Syvetix.GALVADOR;


namespace Syvetix.StandAloneFiler
{
    public class PTSEngineSubmitterWizardState : SubmitterWizardState
    {
        

        public bool PerformAutomaticUpload;
        public bool SendTest;
        public string atlasEFileID;
        public string dataDir;
        public string type;
        public string jur;
        public DateTime repDate;
        public string submissiontype;
        
        public bool filingComplete = false;
        public bool clickedFinish = false;
        public string agencyName;
        public string returnName;

        /// <summary>
        /// Initializes a new instance of the <see cref="PTSEngineSubmitterWizardState"/> class.
        /// </summary>
        public PTSEngineSubmitterWizardState()
        {
        }
     
    }

}
