/*
 * Drives W2 distribution and electronic filing through dialogs. AutoMail hands the source reader
 * and company data to a mail wizard. EFile validates its arguments, stores them in fields, and
 * opens an eFileWizard with manual filing instructions. The wizard later calls
 * eFileFromWizardCallback, which reads those fields. The callback checks web access, checks for a
 * prior submission for the EIN and year, uploads the file, logs the submission, and reports
 * progress on the wizard's bars.
 */
using System;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using Syvetix.InternetFilers;
using Syvetix.InternetFilers.com.syvetix.www;

namespace Syvetix.Cosmos.Filer
{
	/// <summary>
	/// IFiler implementation for W2 forms; it supports both AutoMail and E-File and takes no extra
	/// form arguments.
	/// </summary>
	public class FilerW2 : IFiler
	{
		/// <summary>
		/// Web service client, created once per instance and used to check Internet access before
		/// any upload starts.
		/// </summary>
		PeldaRel ws							= null;
		/// <summary>
		/// Wizard that is running the current E-File; set by the callback and read by the progress
		/// handler.
		/// </summary>
		eFileWizard efw							= null;
		/// <summary>
		/// Form-set bytes passed to EFile and attached to the submission log entry.
		/// </summary>
		byte[] gsf								= null;
		string company							= null;
		/// <summary>
		/// Company ID kept as text; the callback parses it with int.Parse, so a non-numeric value
		/// throws there.
		/// </summary>
		string compid							= null;
		/// <summary>
		/// DateTime.MaxValue marks an unset value, the same sentinel EFile rejects.
		/// </summary>
		DateTime repdate						= DateTime.MaxValue;
		CompanyInfo ci							= null;
		/// <summary>
		/// Path of the return file that is uploaded and then read back into the log entry.
		/// </summary>
		string filename							= null;
		/// <summary>
		/// Sets the base-class form type and spec ID that identify this filer.
		/// </summary>
		public FilerW2()
		{
			this.ws = new PeldaRel();
			this.formType = "W2";
			this.specID = 356;
		}
		public override void AutoMail(System.Xml.XmlTextReader sourcereader, int compid, int numemps, CompanyInfo ci)
		{
			System.Windows.Forms.Form amw;
			string name = "Withholding AutoMail Wizard";

			string intro = "Once you have reviewed the information FormsLite has extracted from " + 
				"your accounting package and made any necessary edits, the next step is to distribute " + 
				"the forms to your employees.  You may use FormsLite to accomplish this task in " + 
				"one of two ways.  First, you may use the Print option to print these forms out onto " + 
				"blank paper, purchase envelopes, stuff, stamp and send them to their recipients.  The " + 
				"alternative to this process is to use the FormsLite 'AutoMail' feature.  When " + 
				"you AutoMail your forms, they are encrypted and sent across " + 
				"the internet to a tax form processing center.  There, they will be printed (as " + 
				"either 4-UPs or 4-DOWNs), stuffed, and sent to their recipients through the mail.  " + 
				"AutoMail is just another way Syvetix saves you time and money by providing a " + 
				"total solution to your year-end tax filing needs.  If you wish to AutoMail, you must do so by the " + 
				"20th of January in order to give the tax form center time to print and mail the forms to your employees " + 
				"by January 31st.  To AutoMail, simply click the 'AutoMail' button below.";
			string warning = "FormsLite has successfully AutoMailed your forms.  A remote tax " + 
				"processing center has received your forms and will be contacting you shortly.  When the " + 
				"center contacts you, they will show you their calculations of the total money amounts found " + 
				"within your forms and give you 24 hours to cancel the sending process.  If you do not " + 
				"inform the center as well as support@taxcenter.example that you wish to cancel the " + 
				"AutoMail process within that time, your forms will be sent through the mail.  If you do not receive " +
				"a confirmation email, complete with recalculated totals, within the next 2 business days, please email " + 
				"support@taxcenter.example immediately.  Please do not AutoMail your forms again or attempt to otherwise distribute " + 
				"these forms, or else duplication will result.  Before you quit FormsLite, you should save " + 
				"this FormSet using the File->Save menu option.  Later, if employees require corrections made " + 
				"to their forms, you can simply load up this FormSet by launching FormsLite from the Start " + 
				"Menu, under the Syvetix group.  Once loaded, you can make any corrections needed " + 
				"and then print out the single form onto blank paper.";
			// The dialog is modal, so this method returns only after the user closes the wizard.
			amw = new AutoMailWizard(sourcereader, compid, numemps, this, 355, name, intro, "AutoMail", "W2", warning, ci);
			amw.ShowDialog();
		}
		/// <summary>
		/// Checks arguments, warns about late filing, and opens the wizard that triggers the real
		/// submission.
		/// </summary>
		public override void EFile(string filename, byte[] gsf, string company, string compid, DateTime repdate, CompanyInfo ci)
		{
			// Each check throws before any state is stored, so a failed call leaves the fields
			// unchanged.
			if(!File.Exists(filename))
				throw new FileNotFoundException("Unable to E-File.  No E-File was specified.");
			if(null == compid || "" == compid.Trim())
				throw new ArgumentNullException("The Company ID is a required parameter and cannot be left blank.");
			if(DateTime.MaxValue == repdate || DateTime.MinValue == repdate)
				throw new ArgumentException("The Reporting Date is a required parameter and must be initialized to a value other than the minimum or maximum.");
			this.repdate = repdate;
			DateTime today		= DateTime.Now.Date;
			// AddMonths(1) moves only a December reporting date into the next year. A December
			// date gives March 31 of the following year, and a date from January to November gives
			// March 31 of the same year.
			DateTime deadline	= new DateTime(this.repdate.AddMonths(1).Year, 3, 31).Date;
			if(today > deadline)
				if(DialogResult.No == MessageBox.Show("You are attempting electronically file your return past the " + deadline.ToString("MM/dd/yyyy") + " deadline.  Do you wish to continue?  By clicking Yes you are assuming responsibility for any late fees or penalties associated with your submission.", "Confirm Late Submission", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					return;
			// Fields are filled only after the late-filing prompt, because the callback reads them
			// once the wizard runs.
			this.compid = compid;
			this.company = company;
			this.repdate = repdate;
			this.ci = ci;
			this.gsf = gsf;
			this.filename = filename;
			ManualInstructions mi = new ManualInstructions();
			mi.FileName = filename;
			mi.Instructions.Add("Log onto the {display=\"Business Services Online\" url=\"http://www.ssa.gov/bso/bsowelcome.htm\"} (BSO) website.  If you do not have a PIN and password, please visit the {display=\"Registration\" url=\"https://s044a90.ssa.gov/apps6b/bso01/ires/ires_usc_priv_form.cfm?Function=registration\"} page to obtain one.");
			mi.Instructions.Add("Once logged on, please follow the on-screen instructions to submit your return electronically.");
			mi.Instructions.Add("For more information on using the Business Services Online website, please view the {display=\"BSO Handbook\" url=\"http://www.ssa.gov/employer/bsohbnew.htm\"}.");
			eFileWizard efw = new eFileWizard("W2", new EFileDelegate(this.eFileFromWizardCallback), this, ci, mi);
			efw.ShowDialog();
		}
		/// <summary>
		/// Mirrors progress callbacks onto the wizard's current label and bar, then pumps messages
		/// so the form repaints during long work.
		/// </summary>
		void intdllFeedback(string state, long cur, long total)
		{
			string label = this.efw.CurrentLabel.Text;
			if(null == label || "" == label.Trim())
				label = state;
			// A change of state text advances the bar by one, and the Maximum is raised first if
			// the bar is already full so Value never exceeds it.
			if(label != state)
			{
				if(this.efw.CurrentProgress.Maximum == this.efw.CurrentProgress.Value)
					this.efw.CurrentProgress.Maximum += 1;
				this.efw.CurrentProgress.Value += 1;
			}
			label = state;
			// -1 means unknown. With cur = -1 and total = -1 the bar shows 0 of 10.
			if(-1 == cur)
				cur = 0;
			if(-1 == total)
				total = 10;
			this.efw.CurrentLabel.Text = state;
			this.efw.CurrentProgress.Value = (int)cur;
			this.efw.CurrentProgress.Maximum = (int)total;
			Application.DoEvents();
		}
		/// <summary>
		/// Runs when the user confirms in the wizard. Any early return (a declined duplicate
		/// warning or a failed upload) happens before the submission is logged.
		/// </summary>
		void eFileFromWizardCallback(eFileWizard efw)
		{
			if(null == efw)
				throw new Exception("An instance of the eFileWizard is required.");
			this.efw = efw;
			this.efw.DisplayProgressBars();
			try
			{
				// Failure here is rethrown as a general connectivity error with the original
				// message appended, before any progress or upload.
				ws.GetEmptyEFileInfo();	// Probe to ensure Internet resources are available.
			}
			catch(Exception e)
			{
				throw new Exception("Required Internet resources could not be accessed.  Please ensure you have a working Internet connection.  More Information: " + e.Message);
			}
			// The total bar uses a fixed scale of 10. Each completed step adds 1, and a full run
			// finishes by jumping to Maximum.
			this.efw.TotalProgress.Value = 0;
			this.efw.TotalProgress.Maximum = 10;
			using(BSOInternetFiler biif	= new BSOInternetFiler(this.repdate, this.efw.CurrentLabel, this.efw.CurrentProgress, this.efw.TotalProgress))
			{
				EFileInfo info			= new EFileInfo();
				info.CompanyName		= company;
				info.ContactEmail		= this.efw.ContactInfo.contactemail;
				info.ContactName		= this.efw.ContactInfo.contactname;
				info.ContactPhone		= this.efw.ContactInfo.contactphone;
				// A test submission is sent only when the contact email contains the text
				// "SYVETIX", compared without regard to case. A null email always means a live
				// submission.
				info.SendTest			= (null != efw.ContactInfo.contactemail && -1 != efw.ContactInfo.contactemail.ToUpper().IndexOf("SYVETIX")) ? true : false;
				info.CompanyID			= int.Parse(compid);
				info.ReportingPeriod	= this.repdate;
				info.TaxType			= "W2";
				DateTime submitted		= DateTime.MaxValue;
				try
				{
					// MaxValue means no earlier submission. Any lookup error aborts the run,
					// because the duplicate check cannot be skipped.
					submitted				= biif.LastSubmitted(info);
				}
				catch(Exception e)
				{
					e.ToString();
					throw new Exception("An error occurred verifying the current EIN and reporting period have not been previously E-Filed.  Please try your request again.  If the problem persists, please contact Syvetix technical support.");
				}
				// After a prior filing the user may still go on with Yes, for example to report
				// more employees under the same EIN and year.
				if(DateTime.MaxValue != submitted)
				{
					string warning		= "A W2 return was submitted on " + submitted.ToString("dddd, MMMM dd, yyyy") + " at " + submitted.ToString("hh:mm tt") + " for this EIN and reporting year.  If you are attempting to make a correction to your previously filed return, please click No and submit a W2c.  If you have additional employees which need to be reported for this EIN and reporting period, please click Yes to E-File your return.";
					if(DialogResult.No == MessageBox.Show(warning, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
						return;
				}
				this.efw.TotalProgress.Value = this.efw.TotalProgress.Value + 1;
				string outputpath	= base.OutputPath;
				this.efw.TotalProgress.Value = this.efw.TotalProgress.Value + 1;
				try
				{
					// A WebException is shown as a time-out and any other error as a general
					// failure. Both return without logging, so only uploads that succeed are
					// recorded.
					biif.UploadFile(filename, info.SendTest);
				}
				catch(WebException)
				{
					MessageBox.Show("A time-out has occurred trying to upload your electronic file.  Please try your submission again in a few minutes.  If the problem persists, please contact Syvetix support.", "Time-out", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				catch(Exception e)
				{
					MessageBox.Show("An error occurred submitting your electronic file.  Please try your submission again.  If the problem persists, contact technical support with the following message: " + e.Message, "Error Submitting File", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				this.efw.TotalProgress.Value = this.efw.TotalProgress.Value + 1;
				// The upload ID from the filer links the log entry to the file just sent.
				info.EFileID				= biif.EFileID;
				info.GSFFile				= gsf;
				byte[] b				= null;
				// The uploaded file is read whole into memory and attached to the log. If the file
				// is gone by then, ReturnFile stays unset.
				if(File.Exists(filename))
				{
					FileStream fs		= new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
					try
					{
						b				= new byte[fs.Length];
						fs.Read(b, 0, b.Length);
					}
					finally
					{
						if(null != fs)
							fs.Dispose();
					}
					info.ReturnFile			= b;
				}
				try
				{
					// A logging failure is shown but does not stop completion, since the upload
					// itself has already gone through.
					biif.LogSubmission(info);
				}
				catch(Exception e)
				{
					MessageBox.Show(e.Message, "Error Logging Submission", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				this.efw.TotalProgress.Value = this.efw.TotalProgress.Maximum;
				MessageBox.Show("You have successfully electronically filed your federal withholding return.  Please do not attempt to E-File this return again.", "E-File Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		/// <summary>
		/// Returns null, consistent with HasFormArguments being false.
		/// </summary>
		public override Panel GetFormArguments()
		{
			return(null);
		}
		public override bool SupportsAutoMail{get{return(true);}}
		public override bool SupportsEFile{get{return(true);}}
		public override bool HasFormArguments{get{return(false);}}
		public override string FormID{get{return("Form W2");}}

	}

}
