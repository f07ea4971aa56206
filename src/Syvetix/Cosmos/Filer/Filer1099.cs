/*
 * Files a 1099 return electronically through the IRS FIRE system, or hands the forms to an
 * AutoMail wizard. EFile checks its arguments and the filing deadline, saves them in fields and
 * opens an eFileWizard. The wizard later calls eFileFromWizardCallback, which reads those fields,
 * so EFile must run first. The callback probes the web service, checks for an earlier submission,
 * rewrites the file's header, uploads the copy and logs the submission, advancing the wizard's
 * progress bars as it goes.
 */
using IFiler;
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Syvetix.InternetFilers;
using Syvetix.InternetFilers.com.syvetix.www;

namespace Syvetix.Cosmos.Filer
{
	public class Filer1099 : IFiler
	{
		public Filer1099()
		{
			ws = new Syvetix.InternetFilers.com.syvetix.www.PeldaRel();
			specID = 357;
		}

		/// <summary>
		/// Web service client, created in the constructor; the callback uses it only to test that
		/// the service can be reached.
		/// </summary>
		private Syvetix.InternetFilers.com.syvetix.www.PeldaRel ws = null;

		/// <summary>
		/// Filled in by EFile and read by eFileFromWizardCallback; filename is later changed to
		/// point at the rewritten ".GS" copy.
		/// </summary>
		private string filename = null;
		private XmlTextReader xtr = null;

		private eFileWizard efw = null;

		private byte[] gsf = null;
		private string company = null;
		private string compid = null;
		private DateTime repdate = DateTime.MaxValue;
		private CompanyInfo ci = null;

		public override bool SupportsAutoMail
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Shows the AutoMail wizard modally, passing the source reader, company data and this
		/// filer; nothing is returned to the caller.
		/// </summary>
		public override void AutoMail(XmlTextReader sourcereader, int compid, int numemps, CompanyInfo ci) 
		{
			string title = "1099 AutoMail Wizard";
			string intro = "Once you have reviewed the information FormsLite has extracted from your accounting package and made any necessary edits, the next step is to distribute the forms to your vendors.  You may use FormsLite to accomplish this task in one of two ways.  First, you may use the Print option to print these forms out onto blank paper, purchase envelopes, stuff, stamp and send them to their recipients.  The alternative to this process is to use the FormsLite 'AutoMail' feature.  When you AutoMail your forms, they are encrypted and sent across the internet to a tax form processing center.  There, they will be printed, stuffed, and sent to their recipients through the mail.  AutoMail is just another way Syvetix saves you time and money by providing a total solution to your year-end tax filing needs.    If you wish to AutoMail, you must do so by the 20th of January in order to give the tax form center time to print and mail the forms to your vendors by January 31st.  To AutoMail, simply click the 'AutoMail' button below.";
			string success = "FormsLite has successfully AutoMailed your forms.  A remote tax processing center has received your forms and will be contacting you shortly.  When the center contacts you, they will show you their calculations of the total money amounts found within your forms and give you 24 hours to cancel the sending process.  If you do not inform the center as well as support@taxforms.example that you wish to cancel the AutoMail process within that time, your forms will be sent through the mail.  If you do not receive a confirmation email, complete with recalculated totals, within the next 2 business days, please email support@taxforms.example immediately.  Please do not AutoMail your forms again or attempt to otherwise distribute these forms, or else duplication will result.  Before you quit FormsLite, you should save this FormSet using the File->Save menu option.  Later, if vendors require corrections made to their forms, you can simply load up this FormSet by launching FormsLite from the Start Menu, under the Syvetix group.  Once loaded, you can make any corrections needed and then print out the single form onto blank paper.";
			AutoMailWizard amw = new AutoMailWizard(sourcereader, compid, numemps, this, 358, title, intro, "AutoMail", "1099", success, ci);
			amw.ShowDialog();
		}

		public override bool SupportsEFile 
		{
			get
			{
				return true; 
			}
		}

		public override void EFile(string filename, byte[] gsf, string company, string compid, DateTime repdate, CompanyInfo ci) 
		{	
			// A missing file, a blank company ID or an unset reporting date (MinValue or MaxValue)
			// throws before any dialog appears.
			if (!System.IO.File.Exists(filename))
			{
				throw new System.IO.FileNotFoundException("Unable to E-File.  No E-File was specified.");
			}
			if (compid == null || compid.Trim() == string.Empty)
			{
				throw new System.Exception("The Company ID is a required parameter and cannot be left blank.");
			}
			if (repdate == DateTime.MaxValue || repdate == DateTime.MinValue)
			{
				throw new System.ArgumentException("The Reporting Date is a required parameter and must be initialized to a value other than the minimum or maximum.");
			}

			this.repdate = repdate;

			DateTime now = DateTime.Now.Date;
			// The deadline is March 31 of the year one month after repdate, e.g. 2023-12-31
			// becomes 2024-01-31 and so gives 2024-03-31. The user may choose to continue past it;
			// answering No ends the filing with nothing stored.
			DateTime deadline = repdate.AddMonths(1);
			deadline = new DateTime(deadline.Year, 3, 31);
			DateTime deadlinenoln = deadline.Date;
			if (now > deadlinenoln)
			{
				if (DialogResult.Yes != MessageBox.Show("You are attempting electronically file your return past the " + deadlinenoln.ToString("MM/dd/yyyy") + " deadline.  Do you wish to continue?  By clicking Yes you are assuming responsibility for any late fees or penalties associated with your submission.", "Confirm Late Submission", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return;
				}
			}

			// These values are saved only after the deadline check passes, because the wizard
			// callback reads them instead of receiving them as parameters.
			this.compid = compid;
			this.company = company;
			this.repdate = repdate;
			this.ci = ci;
			this.gsf = gsf;
			this.xtr = xtr;
			this.filename = filename;

			ManualInstructions mi = new ManualInstructions();
			mi.FileName = filename;
			// The {display=... url=...} markers are inline links in the instruction text, which
			// the wizard shows for filing by hand.
			mi.Instructions.Add("Log onto the {display=\"FIRE System\" url=\"https://fire.irs.gov\"} website.  If you do not have a User ID and Password, please visit the {display=\"Create New Account\" url=\"https://fire.irs.gov/firev1r/Register.aspx\"} page.");
			mi.Instructions.Add("Once logged on, please follow the on-screen instructions to submit your return electronically.");
			mi.Instructions.Add("For more information about the FIRE System, please visit the {display=\"Learn the Basics\" url=\"https://fire.irs.gov/firev1r/LearnTheBasics.aspx\"} page.");

			eFileWizard efw = new eFileWizard("1099", new EFileDelegate(this.eFileFromWizardCallback), this, ci, mi);
			
			efw.ShowDialog();
		}

		/// <summary>
		/// Copies a status update onto the wizard's current label and progress bar. A cur of -1
		/// shows as 0 and a total of -1 as 10, e.g. (-1, -1) gives a bar at 0 of 10. DoEvents lets
		/// the dialog repaint while work runs on the UI thread.
		/// </summary>
		private void intdllFeedback(string state, long cur, long total)
		{
			string curStatus = efw.CurrentLabel.Text;

			if (curStatus == null || curStatus.Trim() == string.Empty) curStatus = state;

			if (curStatus != state)
			{
				if (efw.CurrentProgress.Maximum == efw.CurrentProgress.Value)
				{
					efw.CurrentProgress.Maximum++;
				}
				efw.CurrentProgress.Value++;
			}

			curStatus = state;

			if (cur == -1) cur = 0;
			if (total == -1) total = 10;

			efw.CurrentLabel.Text = state;
			efw.CurrentProgress.Value = (int)cur;
			efw.CurrentProgress.Maximum = (int)total;
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// Called by the eFileWizard once the user proceeds; it depends on the fields set by EFile.
		/// </summary>
		private void eFileFromWizardCallback(eFileWizard efw) 
		{
			if (efw == null) 
			{
				throw new System.Exception("An instance of the eFileWizard is required.");
			}
			this.efw = efw;
			this.efw.DisplayProgressBars();

			// Test access to Internet resources here - forward caught exception
			try 
			{
				// Serves only as a connectivity check; any failure is rethrown with a message
				// about the Internet connection, and no file work starts.
				ws.GetEmptyEFileInfo();
			}
			catch (Exception e) 
			{
				throw new Exception("Required Internet resources could not be accessed.  Please ensure you have a working Internet connection.  More Information: " + e.Message);
			}

			this.efw.TotalProgress.Value = 0;
			// The overall bar runs from 0 to 10; the steps below advance it and the end sets it to
			// full.
			this.efw.TotalProgress.Maximum = 10;


			// EFile
			using (FIREInternetFiler ef = new FIREInternetFiler(repdate, efw.CurrentLabel, efw.CurrentProgress, efw.TotalProgress)) 
			{
				EFileInfo nfo = new EFileInfo();
				nfo.CompanyName = company;
				nfo.ContactEmail = efw.ContactInfo.contactemail;
				nfo.ContactName = efw.ContactInfo.contactname;
				nfo.ContactPhone = efw.ContactInfo.contactphone;
				// Sends a test submission when the contact email contains the fixed marker string
				// in any letter case; a null email means a live submission.
				nfo.SendTest = (efw.ContactInfo.contactemail != null && efw.ContactInfo.contactemail.ToUpper().IndexOf("SYVETIX") != -1);
				// Throws FormatException if the company ID is not a whole number.
				nfo.CompanyID = int.Parse(compid);
				nfo.ReportingPeriod = repdate;
				nfo.TaxType = "1099";
							
				DateTime ua;
				try
				{
					ua = ef.LastSubmitted(nfo);
				}
				catch (Exception inte)
				{
					inte.ToString();
					throw new Exception("An error occurred verifying the current EIN and reporting period have not been previously E-Filed.  Please try your request again.  If the problem persists, please contact Syvetix technical support.");
				}
				// DateTime.MaxValue means no earlier submission was found; any other value asks
				// the user whether to file again.
				if (ua != DateTime.MaxValue)
				{
					if (MessageBox.Show("A 1099 return was submitted on " + ua.ToString("dddd, MMMM dd, yyyy") + " at " + ua.ToString("hh:mm tt") + " for this EIN and reporting year.  If you are attempting to make a correction to your previously filed return, please click No and submit a W2c.  If you have additional employees which need to be reported for this EIN and reporting period, please click Yes to E-File your return.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						return;
					}
				}
				
				this.efw.TotalProgress.Value++;
				System.Windows.Forms.Application.DoEvents();
				string specFile = OutputPath;

				this.efw.TotalProgress.Value++;
				
				// Change filecode to 07Y31
				using (StreamWriter sw = new StreamWriter(filename + ".GS", false))
				{
					// Copies the file line by line into filename + ".GS", overwriting any old
					// copy; only the first line is changed.
					using (StreamReader sr = new StreamReader(filename))
					{
						string line = null;
						bool isHeader = true;
						while ((line = sr.ReadLine()) != null)
						{
							if (isHeader == true)
							{
								// Keeps characters 0 to 14, puts the five-character file code at
								// positions 15 to 19, and keeps everything from position 20. The
								// first line must be at least 20 characters long, or Substring
								// throws.
								line = string.Format("{0}{1}{2}", line.Substring(0,15), "07Y31".PadRight(5,' '), line.Substring(20));
								isHeader = false;
							}
							sw.WriteLine(line);
						}
					}
				}
				// From here on the upload and the stored return file use the rewritten copy, not
				// the original.
				filename += ".GS";

				try 
				{
					ef.UploadFile(filename, nfo.SendTest);
				}
				catch (Exception inte) 
				{
					// A failed upload is shown to the user and ends the callback, so nothing is
					// logged.
					MessageBox.Show("An error occurred submitting your electronic file.  Please try your submission again.  If the problem persists, contact technical support with the following message: " + inte.Message, "Error Submitting File", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				this.efw.TotalProgress.Value++;

				// EFileID is read after a successful upload, so the logged record points to this
				// transmission.
				nfo.EFileID = ef.EFileID;
				nfo.GSFFile = gsf;

				byte[] retFile = null;
				if (File.Exists(filename))
				{
					// Reads the uploaded ".GS" copy into memory so the submission log stores the
					// exact bytes that were sent.
					using (System.IO.FileStream mfs = new FileStream(filename, FileMode.Open))
					{
						retFile = new byte[mfs.Length];
						mfs.Read(retFile, 0, retFile.Length);
					}
					nfo.ReturnFile = retFile;
				}

				try
				{
					// A logging failure is shown but does not stop the filing, and the success
					// message still follows.
					ef.LogSubmission(nfo);
				}
				catch (Exception she) 
				{
					MessageBox.Show(she.Message, "Error Logging Submission", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				this.efw.TotalProgress.Value = efw.TotalProgress.Maximum;
				System.Windows.Forms.Application.DoEvents();
				MessageBox.Show("You have successfully electronically filed your 1099 return.  Please do not attempt to E-File this return again.", "E-File Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// This filer takes no extra form arguments, in line with HasFormArguments returning false.
		/// </summary>
		public override Panel GetFormArguments()
		{
			return null;
		}

		public override bool HasFormArguments 
		{
			get
			{
				return false;
			}
		}

		public override string FormID
		{
			get
			{
				return "Form 1099";
			}
		}
	}
}
