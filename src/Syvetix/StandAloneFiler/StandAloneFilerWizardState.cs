/*
 * Holds the serializable state shared by the stand-alone filer pages and their factory: the
 * filings to submit, the registration, SSN verification choices and results, and the details of a
 * new-build e-filing. The constructor turns on Persist, and BeforePersist clears the session-only
 * fields before a save. Fields marked NonSerialized are left out of the saved state.
 */
using System;
using System.Collections.Generic;
using Syvetix.WizardControl;
using System.Collections;
using Syvetix.GALVADOR;
using Syvetix.Registration;
using TalveNix.PeldaRelSpace;

namespace Syvetix.StandAloneFiler
{
	[Serializable]
	public class StandAloneFilerWizardState : WizardState
	{
		public bool FromForm;
		public FilingInfo Current;
		public ArrayList FilingInfos = new ArrayList();
		public ArrayList CompletedFilingInfos = new ArrayList();
		public RegistrationInfo RegistrationInfo;
		public bool DefaultVerificationChoice;
		public bool NeverAskAgain;
		public object[] OtherSubmissionInfo;
		public const string WebKey = "<WEB_KEY>";
		public const int Form2CICSpecID = 355;
		public const int Form2W2EFileSpecID = 356;
		
		public const int Form21099CICSpecID = 358;

		public const int Form21099EFileSpecID = 357;

		public const int Form2941EFileSpecID = 404; //HARD CODED

		public ArrayList ssvMinorProblems;
		public ArrayList ssvMajorProblems;
		public int ssvNumberVerified;
		public bool willPay;
		public bool ForReal = true;

		public bool NewWizard;
		public int AtlasID;
		public string SubmissionType;
		public string Jurisdiction;
		public string Type;
		public string ReturnName;
		public string AgencyName;
		public DateTime DueDate;
		public DateTime ReportingPeriodBeginDate;
		public DateTime ReportingPeriodEndDate;
		public string CompanyName;
		public string XmlFile;
		public bool SuccessfullySubmitted;
		public bool ClickedFinish;
		/// <summary>
		/// Starts null and is replaced by an empty list in the constructor and in BeforePersist, so
		/// a saved state carries an empty list and ShouldSeeEVSOption can read its Count.
		/// </summary>
		public List<AtlasEFiling> AtlasEFilings = null;
		/// <summary>
		/// Not saved with the state, unlike CompletedFilingInfos above.
		/// </summary>
		[NonSerialized]
		public List<CompletedFilingForSubmission> CompletedFilingsForSubmission = new List<CompletedFilingForSubmission>();
		[NonSerialized]
		public XmlDataProvider XmlDataProvider;
		#region Constructors

		public StandAloneFilerWizardState()
			: base() {
			FilingInfos = new ArrayList();
			if (AtlasEFilings == null) {
				AtlasEFilings = new List<AtlasEFiling>();
			}

			this.Persist = true;
		}
		#endregion

		#region Implementation

		/// <summary>
		/// SSN verification results, the payment choice, the new build flag and the e-filings found
		/// in the data are dropped before saving, so they live only for the current session.
		/// </summary>
		public override void BeforePersist() {
			ssvMinorProblems = null;
			ssvMajorProblems = null;
			willPay = false;
			NewWizard = false;
			AtlasEFilings = new List<AtlasEFiling>();
			base.BeforePersist();
		}
		#endregion

	}
}
