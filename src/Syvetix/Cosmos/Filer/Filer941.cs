using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using Syvetix.InternetFilers;
using Syvetix.InternetFilers.com.syvetix.www;

namespace Syvetix.Cosmos.Filer
{
	public class Filer941 : IFiler
	{
		private Syvetix.InternetFilers.com.syvetix.www.PeldaRel gs = null;
		private CompanyInfo ci = null;

		private string company = null;
		private string compid = null;
		private byte[] gsf = null;
		private DateTime repdate = DateTime.MaxValue;

		private eFileWizard efw = null;
		private string filename = null;

		/// <summary>
		/// Constructor.  Initializes internal variables.
		/// </summary>
		public Filer941()
		{
			formType = "941";
			gs = new Syvetix.InternetFilers.com.syvetix.www.PeldaRel();
			specID = 404;
		}

		/// <summary>
		/// We don't automail this form type. This method has been implemented for
		/// compatibility with the IFiler class.
		/// </summary>
		/// <param name="sourcexml">An XmlTextReader which represents the source XML file.</param>
		/// <param name="compid">The Company ID.</param>
		/// <param name="numemps">The maximum number of employees.</param>
		/// <param name="ci">A CompanyInfo structure representing the transmitter.  This parameter is not required.</param>
		public override void AutoMail(XmlTextReader sourcexml, int compid, int numemps, CompanyInfo ci)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// E-Files the 941 form.
		/// </summary>
		/// <param name="filename">The name of the E-File to send.</param>
		/// <param name="gsf">The unaltered source file which was used to build the E-File
		/// which has been specified in the previous parameter.</param>
		/// <param name="company">The name of the company being filed for.</param>
		/// <param name="compid">The Company ID.</param>
		/// <param name="repdate">The reporting date.</param>
		/// <param name="ci">
		/// A CompanyInfo structure representing the transmitter.
		/// This parameter is not required and may be null.
		/// </param>
		public override void EFile(string filename, byte[] gsf, string company, string compid, DateTime repdate, CompanyInfo ci)
		{
			if(!File.Exists(filename))
			{
				throw new FileNotFoundException("Unable to E-File.  No E-File was specified.");
			}
			if( compid == null || compid.Trim() == string.Empty )
			{
				throw new Exception("The Company ID is a required parameter and cannot be left blank.");
			}
			if( repdate == DateTime.MaxValue || repdate == DateTime.MinValue )
			{
				throw new ArgumentException("The Reporting Date is a required parameter and must be initialized to a value other than the minimum or maximum.");
			}
			this.repdate = repdate;
	
			DateTime now = DateTime.Now.Date;
			DateTime due = this.repdate.AddMonths(1);
			// The due date is the last day of the month after the reporting date; a reporting date
			// of 03/15/2024 gives 04/30/2024.
			due = new DateTime(due.Year,due.Month,DateTime.DaysInMonth(due.Year,due.Month)).Date;

			// Only the date parts are compared, so filing on the due date itself does not prompt.
			if (now.Date > due.Date)
			{
				string msg = "You are attempting electronically file your return past the " + 
						due.ToString("MM/dd/yyyy") + 
						" deadline.  Do you wish to continue?  By clicking Yes you are assuming responsibility for any late fees or penalties associated with your submission.";
				DialogResult ret = System.Windows.Forms.MessageBox.Show(msg,"Confirm Late Submission", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				// Declining stops here, before any fields are stored or the wizard is shown.
				if(ret == DialogResult.No)
					return;				
			}

			this.compid = compid;
			this.company = company;
			this.repdate = repdate;
			this.ci = ci;
			this.gsf = gsf;
			this.filename = filename;

			// This local shadows the efw field; the field is only set once the wizard calls back
			// with its own instance.
			eFileWizard efw = new eFileWizard("941",new EFileDelegate(eFileFromWizardCallback),this,ci, null);
			efw.ShowDialog();
		}

		/// <summary>
		/// This callback is invoked when the eFileWizard finishes
		/// getting the ContactInfo.
		/// </summary>
		/// <param name="efw">The instantiated eFileWizard.</param>
		private void eFileFromWizardCallback(eFileWizard efw)
		{
			if(efw == null)
			{
				throw new Exception("An instance of the eFileWizard is required.");
			}
			this.efw = efw;

			try
			{
				// This call only probes that the service can be reached; its result is not used,
				// and any failure becomes one connectivity message.
				gs.GetEmptyEFileInfo();
			}
			catch
			{
				throw new Exception("Required Internet resources could not be accessed.  Please ensure you have a working Internet connection.");
			}
			using(InternetFilers.InternetFiler94x filer = new InternetFilers.InternetFiler94x(repdate))
			{
				InternetFilers.com.syvetix.www.EFileInfo  info = new InternetFilers.com.syvetix.www.EFileInfo();
				info.CompanyName = company;
				info.ContactEmail = this.efw.ContactInfo.contactemail;
				info.ContactName = this.efw.ContactInfo.contactname;
				info.ContactPhone = this.efw.ContactInfo.contactphone;
				// A test submission is flagged only when the contact email contains the company
				// name in any letter case.
				info.SendTest = (this.efw.ContactInfo.contactemail != null && this.efw.ContactInfo.contactemail.ToUpper().IndexOf("SYVETIX") != -1) ? true : false;
				// This throws FormatException if compid is not an integer; EFile only checks that
				// it is not blank.
				info.CompanyID = Int32.Parse(compid);
				info.ReportingPeriod = repdate;
				info.TaxType = "941";

				// MaxValue means "never submitted"; LastSubmitted must return it when no earlier
				// filing exists.
				DateTime last = DateTime.MaxValue;

				try
				{
					last = filer.LastSubmitted(info);
				}
				catch(Exception e)
				{
					e.ToString();
					throw new Exception("An error occurred verifying the current EIN and reporting period have not been previously E-Filed.  Please try your request again.  If the problem persists, please contact Syvetix technical support.");
				}

				// A prior submission does not block filing; the user may choose to send again.
				if(last != DateTime.MaxValue)
				{							
					string errmsg = "A 941 return was submitted on " + last.ToString("dddd, MMMM dd, yyyy") + " at " + last.ToString("hh:mm tt") + " for this EIN and reporting year.  If you are attempting to make a correction to your previously filed return, please click No and submit a W2c.  If you have additional employees which need to be reported for this EIN and reporting period, please click Yes to E-File your return.";
					DialogResult ret = System.Windows.Forms.MessageBox.Show(errmsg,"Warning",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
					if(ret == DialogResult.No)
					{
						return;
					}
				}

				info.GSFFile = gsf;

				// Get the return file.
				byte[] retfile = null;
				// The file is read again because it may have been removed since EFile checked it;
				// if it is gone, ReturnFile stays unset and the submission still goes ahead.
				if(File.Exists(this.filename))
				{
					using(FileStream fs = new FileStream(this.filename,FileMode.Open))
					{
						retfile = new byte[fs.Length];
						// A single Read call is relied on to fill the whole buffer.
						fs.Read(retfile,0,retfile.Length);
					}
				
					info.ReturnFile = retfile;
				}
				
				try
				{
					// A failure here is shown to the user and not rethrown, so the caller cannot
					// tell success from failure.
					filer.LogSubmission(info);
				}
				catch(Exception)
				{
					System.Windows.Forms.MessageBox.Show("An error occurred submitting your electronic return for processing.  Please try your request again in a few minutes.  If the problem persists, contact Syvetix technical support.","Error Submitting File",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}		
				System.Windows.Forms.MessageBox.Show("You have successfully electronically filed your Federal 941 return.  Please do not attempt to E-File this return again.","E-File Complete",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Serves as a call back for the InternetFiler94x dll.
		/// </summary>
		/// <param name="state">The status message.</param>
		/// <param name="cur">The current file transfer byte count.</param>
		/// <param name="total">The total files size in bytes.</param>
		private void intdllFeedback(String state,long cur,long total)
		{
			// efw must already be set by the wizard callback before any progress is reported.
			string cl = efw.CurrentLabel.Text;
			if(cl == null || cl.Trim() == string.Empty)
			{
				cl = state;
			}
			// A change of status message moves the bar one step and raises Maximum first when the
			// bar is full, so setting Value never goes past Maximum.
			if(cl != state)
			{
				if(efw.CurrentProgress.Maximum == efw.CurrentProgress.Value)
				{
					efw.CurrentProgress.Maximum++;
				}
				efw.CurrentProgress.Value++;
			}
			cl = state;
			// -1 means the count is unknown; the bar then shows 0 of 10.
			if(cur == -1)
				cur = 0;
			if(total == -1)
				total = 10;
			efw.CurrentLabel.Text = state;
			// Value is set before Maximum, so a cur larger than the current Maximum throws
			// ArgumentOutOfRangeException.
			efw.CurrentProgress.Value = (int) cur;
			efw.CurrentProgress.Maximum = (int) total;
			// Pumps the message loop so the label and bar repaint during the upload on the UI
			// thread.
			Application.DoEvents();
		}

		/// <summary>
		/// Since we don't prompt for any arguments, this method is not supported.
		/// </summary>
		public override Panel GetFormArguments()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Overrides IFiler.SupportsEFile.
		/// </summary>
		public override bool SupportsEFile
		{
			get { return true; }
		}

		/// <summary>
		/// Overrides IFiler.SupportsAutoMail
		/// </summary>
		public override bool SupportsAutoMail
		{
			get { return false; }
		}

		/// <summary>
		/// Overrides IFiler.FormID.
		/// </summary>
		public override string FormID
		{
			get { return "Form 941"; }
		}

		/// <summary>
		/// Overrides IFiler.HasFormArguments.
		/// </summary>
		public override bool HasFormArguments
		{
			get { return false; }
		}
	}
}
