using System;
using System.IO;
using System.Windows.Forms;
using Syvetix.InternetFilers;

namespace Syvetix.Cosmos.Filer
{
	/// <summary>
	/// Represents the filer for the Federal 940 form.
	/// </summary>
	public class Filer940 : IFiler
	{
		/// <summary>
		/// Initializes a new instance of the Filer940 class.
		/// </summary>
		public Filer940()
		{
			//Sets the filer's unique 3-character identifier
			this.formType = "940";

			this.gs = new Syvetix.InternetFilers.com.syvetix.www.PeldaRel();

			// Spec identifier for this form.
			this.specID = 430;

		}

		/// <summary>
		/// Provides an implementation to electronically file the Form 940 to the IRS.
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="gsf"></param>
		/// <param name="company"></param>
		/// <param name="compid"></param>
		/// <param name="repdate"></param>
		/// <param name="ci"></param>
		/// <remarks>
		/// <pre>
		/// Sends electronic files via Web Services
		/// </pre>
		/// </remarks>
		public override void EFile(string filename, byte[] gsf, string company, string compid, DateTime repdate, CompanyInfo ci)
		{
			if (!System.IO.File.Exists(filename))
				throw new System.IO.FileNotFoundException("Unable to E-File.  No E-File was specified.");

			if ((compid == null) || (compid.Trim() == string.Empty))
				throw new System.Exception("The Company ID is a required parameter and cannot be left blank.");

			if ((repdate == DateTime.MaxValue) || (repdate == DateTime.MinValue))
				throw new System.ArgumentException("The Reporting Date is a required parameter and must be initialized to a value other than the minimum or maximum.");

			//Cache the repdate
			this.repdate = repdate;

			DateTime dtNow = DateTime.Now.Date;
			// Due date is January 31 of the year after the reporting year; for a reporting date in
			// 2023 that is 01/31/2024. Both sides are dates only, so filing on the due date itself
			// raises no warning.
			DateTime dtFedEnd = new System.DateTime(this.repdate.Year + 1, 1, 31).Date;
		
			// The dialog appears only when past the due date; answering No ends the call before
			// any setting is cached or the wizard opens.
			if ((dtNow > dtFedEnd) && (MessageBox.Show("You are attempting electronically file your return past the " + dtFedEnd.ToString("MM/dd/yyyy") + " deadline.  Do you wish to continue?  By clicking Yes you are assuming responsibility for any late fees or penalties associated with your submission.",
				"Confirm Late Submission",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.No))
				return;

			//Cache the settings
			this.compid = compid;
			this.company = company;
			this.ci = ci;
			this.gsf = gsf;
			this.filename = filename;

			//Instantiate the wizard
			eFileWizard wComplete = new eFileWizard("940", new EFileDelegate(this.eFileFromWizardCallback), this, ci, null);
			// Modal; the callback runs from the wizard and reads the fields cached just above.
			wComplete.ShowDialog();
		}

		/// <summary>
		/// Called back from the eFIleWizard when the form has all of the information it needs
		/// to electronically submit the file
		/// </summary>
		/// <param name="efw"></param>
		private void eFileFromWizardCallback(eFileWizard efw)
		{
			if (efw == null)
				throw new System.Exception("An instance of the eFileWizard is required.");

			//Cache the reference
			this.efw = efw;

			// Probes the web service first so a missing connection surfaces as one plain message
			// instead of failing midway through the submission.
			try
			{
				//Try to connect to the server to see if we can connect
				//to the site.
				gs.GetEmptyEFileInfo();
			}
			catch
			{
				throw new System.Exception("Required Internet resources could not be accessed.  Please ensure you have a working Internet connection.");
			}

            //Instantiate the DLL with the date range, ask it to log the submission
			using (InternetFiler94x iF = new InternetFiler94x(repdate))
			{
				//Log the submission
				Syvetix.InternetFilers.com.syvetix.www.EFileInfo eInfo = new Syvetix.InternetFilers.com.syvetix.www.EFileInfo();

                //Company name is optional, but not really
                eInfo.CompanyName = this.company;

                //Indicate the contact person, required
                eInfo.ContactEmail = this.efw.ContactInfo.contactemail;
                eInfo.ContactName = this.efw.ContactInfo.contactname;
                eInfo.ContactPhone = this.efw.ContactInfo.contactphone;
                // Contact emails containing the text SYVETIX in any letter case mark the
                // submission as a test.
                eInfo.SendTest = ((this.efw.ContactInfo.contactemail != null) && (this.efw.ContactInfo.contactemail.ToUpper().IndexOf("SYVETIX") != -1));

                //Company ID indicates the FEIN where as pwin indicates the State EIN.
				eInfo.CompanyID = System.Int32.Parse(compid);

                //Set the reporting period and submission method
				eInfo.ReportingPeriod = repdate;
				eInfo.TaxType = "940";

				//Verify that the compid and repdate has not been previously submitted
				DateTime dtSubmitted = DateTime.MaxValue;
				try
				{
					dtSubmitted = iF.LastSubmitted(eInfo);
				}
				catch(System.Exception xe)
				{
					xe.ToString();

					throw new System.Exception("An error occurred verifying the current EIN and reporting period have not been previously E-Filed.  Please try your request again.  If the problem persists, please contact Syvetix technical support.");
				}

				// MaxValue is the seed meaning no earlier filing was found, so any other value is
				// treated as a prior submission of this EIN and year.
				if (dtSubmitted != DateTime.MaxValue)
				{
					if (MessageBox.Show(
						"A 940 return was submitted on " + dtSubmitted.ToString("dddd, MMMM dd, yyyy") + " at " + dtSubmitted.ToString("hh:mm tt") + " for this EIN and reporting year.  If you are attempting to make a correction to your previously filed return, please click No and submit a W2c.  If you have additional employees which need to be reported for this EIN and reporting period, please click Yes to E-File your return.",
						"Warning",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning) == DialogResult.No)
						return;
				}

				//Cache the GSF File
				eInfo.GSFFile = gsf;

				//Get the returned value file bits
				byte[] gsfEFileData = null;
				// The file was checked in EFile, but it can vanish while the wizard is open; if it
				// does, the return file stays unset and the submission is still logged.
				if (System.IO.File.Exists(filename))
				{
					using (FileStream fs = new FileStream(filename, FileMode.Open))
					{
						gsfEFileData = new byte[fs.Length];
						// A single Read is relied on to fill the whole buffer sized from the
						// stream length.
						fs.Read(gsfEFileData, 0, gsfEFileData.Length);
					}
					eInfo.ReturnFile = gsfEFileData;
				}

				// A logging failure is shown to the user and swallowed, so the success message is
				// shown only when LogSubmission returns normally.
				try
				{
					//Log the submission
					iF.LogSubmission(eInfo);
				}
				catch (System.Exception)
				{
					MessageBox.Show("An error occurred submitting your electronic return for processing.  Please try your request again in a few minutes.  If the problem persists, contact Syvetix technical support.",
						"Error Submitting File",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);

					return;
				}

				//Indicate that we are complete

				MessageBox.Show("You have successfully electronically filed your Federal 940 return.  Please do not attempt to E-File this return again.",
					"E-File Complete",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Provides feedback from the InternetFiler DLL.
		/// </summary>
		/// <param name="state"></param>
		/// <param name="cur"></param>
		/// <param name="total"></param>
		private void intdllFeedback(string state, long cur, long total)
		{
			string fdState = efw.CurrentLabel.Text;
			if ((fdState == null) || (fdState.Trim() == string.Empty))
				fdState = state;

			// A change of state advances the bar by one step, first raising the maximum if the bar
			// is already full so the new value stays in range.
			if (fdState != state)
			{
				if (efw.CurrentProgress.Maximum == efw.CurrentProgress.Value)
					efw.CurrentProgress.Maximum += 1;

				efw.CurrentProgress.Value += 1;
			}

			fdState = state;

			// A count of -1 is mapped to 0 of 10 so the bar still shows something when the size is
			// not reported.
			if (cur == -1)
				cur = 0;

			if (total == -1)
				total = 10;

			efw.CurrentLabel.Text = state;
			// Value is set before Maximum, so a cur above the current maximum can throw; both
			// casts truncate values beyond Int32.
			efw.CurrentProgress.Value = (int)cur;
			efw.CurrentProgress.Maximum = (int)total;

			// Pumps pending messages so the label and bar repaint while the calling thread is
			// busy.
			Application.DoEvents();
		}


		/// <summary>
		/// This filer does not AutoMail; the method completes the IFiler contract.
		/// </summary>
		public override void AutoMail(System.Xml.XmlTextReader formreader, int compid, int emps, CompanyInfo ci)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// This filer takes no form arguments.
		/// </summary>
		public override Panel GetFormArguments()
		{
			return null;
		}

		#region Properties
		/// <summary>
		/// Indicates that this filer supports e-filing functionality
		/// </summary>
		public override bool SupportsEFile
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Indicates that this filer does not support automailing functionality
		/// </summary>
		public override bool SupportsAutoMail
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the name of the form as displayed to the user.
		/// </summary>
		public override string FormID
		{
			get
			{
				return "Form 940";
			}
		}

		/// <summary>
		/// Indicates that this filer does not need form arguments.
		/// </summary>
		public override bool HasFormArguments
		{
			get
			{
				return false;
			}
		}
		#endregion

		#region Class Variables
		private Syvetix.InternetFilers.com.syvetix.www.PeldaRel gs = null;
		private CompanyInfo ci = null;

		private System.String company = null;
		private System.String compid = null;
		private System.Byte[] gsf = null;
		/// <summary>
		/// MaxValue marks that no reporting date has been cached yet, matching the value EFile
		/// rejects.
		/// </summary>
		private System.DateTime repdate = DateTime.MaxValue;
		private eFileWizard efw = null;
		private System.String filename = null;
		#endregion
	}
}
