using Syvetix.StandAloneFiler;

namespace Syvetix.Diskette
{
	/// <summary>
	/// Summary description for DisketteSubmitterWizState.
	/// </summary>
	public class DisktetteSubmitterWizState : SubmitterWizardState
	{
		/// <summary>
		/// MediaType holds the chosen format, and MediaText is the wording that replaces MEDIA on
		/// the label page.
		/// </summary>
		public string MediaType; 
		public string MediaText;

		public TransmittalScreen TransmittalScreen;

		public DisktetteSubmitterWizState()
		{
		}//DisketteSubmitterWizardState
	}//class
}//namespace
