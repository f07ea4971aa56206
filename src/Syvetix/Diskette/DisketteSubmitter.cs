/*
 * Decides which page follows each page of a media-submission wizard and holds the one
 * DisktetteSubmitterWizState that the pages read and write. GetNext maps the id of the page being
 * left to a fresh page instance. After ViewFilingInfo it picks manual instructions, the media
 * chooser, or the save page, and fills MediaType and MediaText itself when there is only one
 * option. IsSupported accepts an option only when its upper-cased, trimmed format is one of four
 * media names. GetTFIThread builds the transmittal screen on a worker thread and swallows any
 * failure.
 */
using System;
using System.Threading;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;
using Syvetix.Submitter.CommonPages;

namespace Syvetix.Diskette
{				
	/// <summary>
	/// Summary description for DisketteSubmitter.
	/// </summary>
	[Serializable]
	public class DisketteSubmitter : ISubmitter
	{
		private DisktetteSubmitterWizState disketteSubmitterWizardState;
		/// <summary>
		/// GetNext starts the worker only while this is false, and sets it to true before starting
		/// it, so at most one worker starts per submitter.
		/// </summary>
		private bool spunthread = true;

		public DisketteSubmitter()
		{
			this.disketteSubmitterWizardState = new DisktetteSubmitterWizState();
		}//DisketteSubmitter

		private void GetTFIThread()
		{
			try
			{
				// A screen that already exists is kept. Any exception leaves TransmittalScreen as
				// it was.
				if (this.disketteSubmitterWizardState.TransmittalScreen != null) return;
				this.disketteSubmitterWizardState.TransmittalScreen = new TransmittalScreen(this.disketteSubmitterWizardState.SelectedEFileOption.SpecID, this.disketteSubmitterWizardState.FilingInfo.InputXML);
			}
			catch {}
		}//GetTFIThread

		public WizardState GetState()
		{
			return this.disketteSubmitterWizardState;
		}//GetState

		public bool IsSupported(EFileOption efo)
		{
			if (efo == null || efo.Format == null) return false;
			// Example: " cd " becomes "CD" and is accepted, and "Multiple Diskettes" is accepted.
			// "Zip" and a null format are rejected.
			switch (efo.Format.ToUpper().Trim())
			{
				case "DISKETTE":
				case "CD":
				case "MULTIPLE DISKETTES":
				case "TAPE":
					return true;
				default:
					return false;
			}
		}//IsSupported

		public WizardPage GetNext(string id)
		{
			// The checks run in order, so the GALVADORCreator claim and SpecID -99 win over a
			// multi-option list.
			if (id == "ViewFilingInfo")
			{
				//handle transmittal form infos same way as mainframe fragments
				try
				{
					if (!this.spunthread)
					{
						this.spunthread = true;
						Thread thisthread = new Thread(new ThreadStart(GetTFIThread));
						thisthread.Start();
					}//if spunthread
				}
				catch {}
				
				// Both the GALVADORCreator claim and SpecID -99 send the user to manual instructions
				// before media choice is considered.
				if (this.disketteSubmitterWizardState.FilingInfo != null && new GALVADORCreator().ClaimResponsibility(this.disketteSubmitterWizardState.FilingInfo))
				{
					return new PTSInstructions();					

				}//if
				else if (this.disketteSubmitterWizardState.SelectedEFileOption.SpecID == -99)
				{
					return new PTSInstructions();					
				}
				else if (this.disketteSubmitterWizardState.EFileOptions != null && 
					this.disketteSubmitterWizardState.EFileOptions.Length > 1)
					return new ChooseMedia();
				else
				{
					// These are case-sensitive substring tests. "Multiple Diskettes" contains
					// "Diskette", so MediaType gets the full format and MediaText gets "Diskette".
					// "Tape" also gets "Diskette" text. A format matching no branch leaves both
					// fields unchanged.
					if (this.disketteSubmitterWizardState.SelectedEFileOption.Format.IndexOf("Diskette") != -1 ||
						this.disketteSubmitterWizardState.SelectedEFileOption.Format.IndexOf("Tape") != -1)
					{
						this.disketteSubmitterWizardState.MediaType = this.disketteSubmitterWizardState.SelectedEFileOption.Format;
						this.disketteSubmitterWizardState.MediaText = "Diskette";		
					}
					else if (this.disketteSubmitterWizardState.SelectedEFileOption.Format == "CD")
					{
						this.disketteSubmitterWizardState.MediaType = "CD";
						this.disketteSubmitterWizardState.MediaText = "Recordable CD";				
					}
					
					return new SaveMedia();
				}
			}
			else if (id == "PTSInstructions")
				return new DiskDone();
			else if (id == "ChooseMedia")
				return new SaveMedia();
			else if (id == "SaveMedia")
				return new LabelPage();
			else if (id == "LabelPage")
			{
				// The transmittal form page appears only when at least one transmittal form info
				// exists.
				if (this.disketteSubmitterWizardState.TransmittalFormInfos != null && this.disketteSubmitterWizardState.TransmittalFormInfos.Count > 0)
					return new TransForm();
				else
					return new DiskDone();

			}//if
			else if (id == "TransForm")
				return new DiskDone();
			else
				return null;
		}//GetNext
	}//class
}//namespace
