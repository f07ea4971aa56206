/*
 * Wraps one completed filing for the submission step, backed either by an existing FilingInfo or
 * by an AtlasEFiling with its own status, counts and output directory. Each conditional property
 * reads from the FilingInfo when one is present, and otherwise from the e-filing or the local
 * fields. The status, error count and employee total setters write through to the FilingInfo when
 * it exists and also keep the local copy.
 */
using Syvetix.Registration;

namespace Syvetix.StandAloneFiler {
	public class CompletedFilingForSubmission {
		/// <summary>
		/// Only the name, filing info and registration are set here, so the e-filing stays null;
		/// the conditional properties never read it while oldFilingInfo is non-null.
		/// </summary>
		public CompletedFilingForSubmission(string filingName, FilingInfo oldFilingInfo, RegistrationInfo regInfo) {
			FilingName = filingName;
			this.oldFilingInfo = oldFilingInfo;
			RegInfo = regInfo;
		}

		/// <summary>
		/// Leaves oldFilingInfo null, so the conditional properties below read from the e-filing or
		/// from the local fields set here.
		/// </summary>
		public CompletedFilingForSubmission(string filingName, AtlasEFiling eFiling, FilingStatus status, int totalEmployees, int errorCount, string outputDirectory, RegistrationInfo regInfo) {
			FilingName = filingName;
			this.eFiling = eFiling;
			Status = status;
			TotalEmployees = totalEmployees;
			ErrorCount = errorCount;
			OutputDirectory = outputDirectory;
			RegInfo = regInfo;
		}

		public AtlasEFiling EFiling {
			get {
				return eFiling;
			}
		}

		private AtlasEFiling eFiling;
		private FilingInfo oldFilingInfo;
		private FilingStatus _newStatus;
		private int _newErrorCount;
		private int _newTotalEmployees;
		private string _newOutputDirectory;

		public FilingInfo OldFilingInfo {
			get {
				return oldFilingInfo;
			}
		}

		public string FilingName { get; private set; }
		public RegistrationInfo RegInfo { get; set; }

		public string TaxType {
			get {
				return oldFilingInfo != null ? oldFilingInfo.TaxType : eFiling.CrmMagMediaType;
			}
		}

		public string Jurisdiction {
			get {
				return oldFilingInfo != null ? oldFilingInfo.JurisdictionAbbr : eFiling.CrmJurisdiction;
			}
		}

		public string SubType {
			get {
				return oldFilingInfo != null ? oldFilingInfo.SubType : eFiling.CrmSubType;
			}
		}

		public FilingStatus Status {
			get {
				return oldFilingInfo != null ? oldFilingInfo.Status : _newStatus;
			}
			private set {
				if (oldFilingInfo != null) {
					oldFilingInfo.Status = value;
				}
				_newStatus = value;
			}
		}

		public int ErrorCount {
			get {
				return oldFilingInfo != null ? oldFilingInfo.ErrorCount : _newErrorCount;
			} 
			private set  {
				if (oldFilingInfo != null) {
					oldFilingInfo.ErrorCount = value;
				}
				_newErrorCount = value;
			}
		}

		public int TotalEmployees {
			get {
				return oldFilingInfo != null ? oldFilingInfo.TotalEmployees : _newTotalEmployees;
			} 
			private set {
				if (oldFilingInfo != null) {
					oldFilingInfo.TotalEmployees = value;
				}
				_newTotalEmployees = value;
			}
		}

		public string OutputDirectory {
			get {
				return oldFilingInfo != null ? oldFilingInfo.OutputDirectory : _newOutputDirectory;
			} 
			// Stores only the local field; when a FilingInfo is present, the getter still returns
			// that filing's directory.
			private set {
				_newOutputDirectory = value;
			}
		}

		public override string ToString() {
			// Example: name "Q1" with 12 employees and 2 errors gives "Q1 T:12 E:2".
			return string.Format("{0} T:{1} E:{2}", FilingName, TotalEmployees, ErrorCount);
		}
	}
}
