/*
 * Shows the user how to submit a filing or payment by hand, and records a manual submission when
 * the wizard is finished. The constructor reads the primary built file name from a tab-separated
 * map in the data directory and lays out the page. WizSetupPage fetches the instruction HTML for
 * the submission and adds a heading. It writes the result to SubmissionInstructions.html and shows
 * it in the embedded browser, calling PeldaRel.Send when instructions are missing. WizLeavingPage
 * blocks a second concurrent finish, copies the checkbox result into the wizard state, raises the
 * completion callback and can append a manual entry to the cached submission history.
 */
#region namespaces

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syvetix.WizardControl;

using TalveNix;
using Syvetix.StandAloneFiler;
using Syvetix.StandAloneFiler.HistoryClasses;
using System.IO;
using Syvetix.GSUtils;
using Syvetix.GALVADOR;
using DeadlineCalculator = Syvetix.GALVADOR.DeadlineCalculator;
using SyveTix.EFileProvider.Utilities;


#endregion

namespace Syvetix.WizardPages {

	/// <summary>
	/// Summary description for InstructionsWithSubmit.
	/// </summary>
	public class InstructionsWithSubmit : WizardPage {

		#region Fields
		/// <summary>
		/// Set in the constructor and set again from State in WizSetupPage, so setup always works
		/// on the state the wizard currently holds.
		/// </summary>
		PTSEngineSubmitterWizardState ptsEngineSubmitterWizardState;
		/// <summary>
		/// Both values stay empty unless BuiltFiles.txt has a row whose IsPrimary column is "True".
		/// They serve as the default save name and the copy source for the Save a Copy link.
		/// </summary>
		string builtFilePath = string.Empty;
		string builtFileName = string.Empty;
		private System.Windows.Forms.LinkLabel lkDesc;
		private System.Windows.Forms.SaveFileDialog sfd;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.WebBrowser wbHtmlInstructions;
		private RichTextBoxEx rtbInstruction;
		private System.Windows.Forms.CheckBox chkIHaveSubmitted;
		/// <summary>
		/// Set only after a successful copy; together with hasFile it decides whether leaving the
		/// page asks for confirmation.
		/// </summary>
		private bool saved;
		private bool hasFile;
		private System.Windows.Forms.Panel panInstructions;
		private TalveNix.PeldaRelSpace.TrackerCollection trackerCollection;
		/// <summary>
		/// Set under locker on the first forward leave. Any later Finish on this instance returns
		/// false once it is set.
		/// </summary>
		private bool curentlyLeaving;
		/// <summary>
		/// Static, so the lock is shared by every instance of this page in the process.
		/// </summary>
		static object locker = new object();

		/// <summary>
		/// Matched against the lower-cased instructions, and every token includes its surrounding
		/// spaces. Thus "send a cd to" matches " cd ", while "cdrom" or "email" do not. Text that
		/// begins with "mail" also does not match, because there is no leading space.
		/// </summary>
		List<string> mediaIndicatorTokens = new List<string>() {
			" cd. "
			, " cd "
			, " cd, "
			, " cd/dvd "
			, " cd/dvd. "
			, " mail. "
			, " mail "
		};

		#endregion

		#region Constructor

		public InstructionsWithSubmit(PTSEngineSubmitterWizardState ws)  {
			
			StateName = "PTSEngineSubmitterWizardState";
			// The base page loads the state before the typed field is assigned, and
			// InitializeComponent must run before lkDesc is used below.
			WizLoadState(ws);
			ptsEngineSubmitterWizardState = ws;

			InitializeComponent();
			
			// A submission type of "FilingAndPayment" becomes "Filing And Payment" and then
			// "filing and payment" in the description.
			WizDescription = string.Format("Please follow the directions below to submit your electronic {0}.", ptsEngineSubmitterWizardState.submissiontype.Replace("And", " And ").ToLower());
			lkDesc.Links.Clear();


			string header = "";
			// The map's first line holds tab-separated column names, and each following line is
			// one built file. The first row flagged IsPrimary "True" wins and ends the scan. If
			// there is no IsPrimary column, every row is read and none is chosen.
			string mapFile = System.IO.Path.Combine(ptsEngineSubmitterWizardState.dataDir, "BuiltFiles.txt");
			if (System.IO.File.Exists(mapFile)) {
				using (System.IO.StreamReader sr = new System.IO.StreamReader(mapFile)) {
					header = sr.ReadLine();
					List<string> headers = new List<string>(header.Split('\t'));
					if (headers.Count > 0) {
						while (sr.Peek() >= 0) {
							List<string> cols = new List<string>(sr.ReadLine().Split('\t'));
							if (headers.IndexOf("IsPrimary") > -1 && cols[headers.IndexOf("IsPrimary")] == "True") {
								this.builtFileName = cols[headers.IndexOf("FileName")];
								this.builtFilePath = ptsEngineSubmitterWizardState.dataDir + "\\" + builtFileName;
								break;
							}
						}
					}
				}
			}

			// With hasFile false the else branch runs. The Save a Copy link text is never built,
			// the link label is hidden, and the instructions panel takes over the page.
			this.hasFile = false;
            if (hasFile) {
                string hyperLink = "Save a Copy";
                this.lkDesc.Text = string.Format("Before submitting your return manually via the Internet, you must {0} of your electronic file.  After you've saved a copy of your file, please follow the instructions below.  Once finished, click Finish to exit the wizard.", hyperLink);
                this.lkDesc.Links.Add(this.lkDesc.Text.IndexOf(hyperLink), hyperLink.Length);
            }
            else {
                // Anchoring is removed while the panel is moved to a 4-pixel margin and sized to
                // leave 40 pixels at the bottom. It is then restored so the panel follows the page
                // edges from these new bounds.
                this.panInstructions.Anchor = AnchorStyles.None;
                this.panInstructions.Location = new System.Drawing.Point(4, 4);
                this.panInstructions.Size = new System.Drawing.Size(this.Width - 8, this.Height - 40);
                this.panInstructions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.lkDesc.Visible = false;

                if(ws is PTSEngineSubmitterWizardState) { 
                    this.WizTitle = "Online Submission Instructions";
                }
            }
			// Inside the stand-alone filer the standard navigation buttons appear along with
			// Finish; otherwise Finish is the only button.
			if (ptsEngineSubmitterWizardState.FromStandAloneFiler) {
				this.DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
			}
			else {
				this.DisplayButtons = new WizardButton[] { WizardButton.Finish };
			}
		}//ctor()

		#endregion

		#region Dispose

		protected override void Dispose( bool disposing ) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// chkIHaveSubmitted starts checked, and both the browser and the rich text box start
		/// hidden; WizSetupPage later makes the browser visible. The link label's clicks go to
		/// generic_LinkClicked.
		/// </summary>
		private void InitializeComponent() {
			this.lkDesc = new System.Windows.Forms.LinkLabel();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.wbHtmlInstructions = new System.Windows.Forms.WebBrowser();
			this.chkIHaveSubmitted = new System.Windows.Forms.CheckBox();
			this.panInstructions = new System.Windows.Forms.Panel();
			this.rtbInstruction = new RichTextBoxEx();
			this.panInstructions.SuspendLayout();
			this.SuspendLayout();
			// 
			// lkDesc
			// 
			this.lkDesc.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.lkDesc.Location = new System.Drawing.Point(8, 8);
			this.lkDesc.Name = "lkDesc";
			this.lkDesc.Size = new System.Drawing.Size(451, 40);
			this.lkDesc.TabIndex = 0;
			this.lkDesc.TabStop = true;
			this.lkDesc.Text = "linkLabel1";
			this.lkDesc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.generic_LinkClicked);
			// 
			// sfd
			// 
			this.sfd.AddExtension = false;
			this.sfd.Filter = "All Files (*.*) | *.*";
			this.sfd.Title = "Save File";
			// 
			// wbHtmlInstructions
			// 
			this.wbHtmlInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.wbHtmlInstructions.IsWebBrowserContextMenuEnabled = false;
			this.wbHtmlInstructions.Location = new System.Drawing.Point(8, 0);
			this.wbHtmlInstructions.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbHtmlInstructions.Name = "wbHtmlInstructions";
			this.wbHtmlInstructions.Size = new System.Drawing.Size(443, 151);
			this.wbHtmlInstructions.TabIndex = 1;
			this.wbHtmlInstructions.Visible = false;
			this.wbHtmlInstructions.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.wbHtmlInstructions_Navigated);
			this.wbHtmlInstructions.NewWindow += new System.ComponentModel.CancelEventHandler(this.wbHtmlInstructions_NewWindow);
			// 
			// chkIHaveSubmitted
			// 
			this.chkIHaveSubmitted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkIHaveSubmitted.AutoSize = true;
			this.chkIHaveSubmitted.Checked = true;
			this.chkIHaveSubmitted.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIHaveSubmitted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkIHaveSubmitted.Location = new System.Drawing.Point(11, 234);
			this.chkIHaveSubmitted.Name = "chkIHaveSubmitted";
			this.chkIHaveSubmitted.Size = new System.Drawing.Size(167, 20);
			this.chkIHaveSubmitted.TabIndex = 3;
			this.chkIHaveSubmitted.Text = "I have successfully filed";
			this.chkIHaveSubmitted.UseVisualStyleBackColor = true;
			// 
			// panInstructions
			// 
			this.panInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panInstructions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panInstructions.Controls.Add(this.rtbInstruction);
			this.panInstructions.Controls.Add(this.wbHtmlInstructions);
			this.panInstructions.Location = new System.Drawing.Point(3, 60);
			this.panInstructions.Name = "panInstructions";
			this.panInstructions.Size = new System.Drawing.Size(456, 166);
			this.panInstructions.TabIndex = 4;
			// 
			// rtbInstruction
			// 
			this.rtbInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.rtbInstruction.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.rtbInstruction.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbInstruction.BulletNumberStart = 1;
			this.rtbInstruction.BulletStyle = RichTextBoxEx.AdvRichTextBulletStyle.Plain;
			this.rtbInstruction.BulletType = RichTextBoxEx.AdvRichTextBulletType.Normal;
			this.rtbInstruction.Location = new System.Drawing.Point(0, 0);
			this.rtbInstruction.Name = "rtbInstruction";
			this.rtbInstruction.ReadOnly = true;
			this.rtbInstruction.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.rtbInstruction.Size = new System.Drawing.Size(109, 161);
			this.rtbInstruction.TabIndex = 2;
			this.rtbInstruction.Text = "";
			this.rtbInstruction.Visible = false;
			this.rtbInstruction.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbInstruction_LinkClicked);
			// 
			// InstructionsWithSubmit
			// 
			this.Controls.Add(this.panInstructions);
			this.Controls.Add(this.chkIHaveSubmitted);
			this.Controls.Add(this.lkDesc);
			this.Name = "InstructionsWithSubmit";
			this.Size = new System.Drawing.Size(463, 266);
			this.WizDescription = "Please follow the directions below to submit your electronic submission.";
			this.WizTitle = "Manual Filing Instructions";
			this.panInstructions.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// Retrieve the help topicID for this page.
		/// If the method returns null or an empty string, the Help button does not appear
		/// Don't just stick a # and topicID at the end of the returned help page.  In current
		/// and we want to be able to move to HTML or anything else without changing code.
		/// browsers, requesting a page name and a topic id on slow machines will more than
		/// double the display time.
		/// </summary>
		/// <returns></returns>
		public override string WizGetHelp() {
			return "ManualInternet";
		}//WizGetHelp()

		/// <summary>
		/// Reads deadlinesettings.xml from the application startup folder. The checkbox shows only
		/// when LastModeUsed is exactly "NewCalendar"; a missing key hides it.
		/// </summary>
		bool ShowHomescreenOptionCheckbox {
			get {
				// ensure that we are in New Calendar mode
				string deadlineSettingsPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "deadlinesettings.xml");
				Dictionary<string, string> settings = GeneralProperties.GetApplicationSettings(deadlineSettingsPath);
                return settings.ContainsKey("LastModeUsed") && settings["LastModeUsed"] == "NewCalendar";
			}
		}

		/// <summary>
		/// Runs each time the page is shown, so everything it builds, including the saved HTML
		/// file, is rebuilt on every visit.
		/// </summary>
		public override void WizSetupPage(NavigationDirection nd) {

			this.ptsEngineSubmitterWizardState = (PTSEngineSubmitterWizardState)this.State;

			WizButtonsEnableFinish();

			DeadlineCalculator.TypeJur typeJur = new DeadlineCalculator.TypeJur(ptsEngineSubmitterWizardState.type, ptsEngineSubmitterWizardState.jur);
			this.trackerCollection = new TalveNix.PeldaRelSpace.TrackerCollection { FilingType = ptsEngineSubmitterWizardState.type, FilingJurisdiction = ptsEngineSubmitterWizardState.jur };

			string filingOrPayment = "";
			// The check ignores case: any submission type containing "filing", such as
			// "FilingAndPayment", is worded as a filing, and every other type as a payment.
			if (ptsEngineSubmitterWizardState.submissiontype.ToLower().Contains("filing")) {
				filingOrPayment = "filing";
			} else {
				filingOrPayment = "payment";
			}
			this.chkIHaveSubmitted.Text = "I have successfully submitted my " + filingOrPayment + ".  Please update my homescreen calendar.";
			this.chkIHaveSubmitted.Visible = this.ShowHomescreenOptionCheckbox;
			// The checkbox gets 40 pixels when it is visible, otherwise 10. For example, a
			// 266-pixel page with the panel at y=4 gives a panel 222 or 252 pixels tall.
			this.panInstructions.Height = this.chkIHaveSubmitted.Visible ? this.Height - this.panInstructions.Location.Y - 40 : this.Height - this.panInstructions.Location.Y - 10;

			// 3696 - Has a size of 463, 266 but should be 1000 x 800 when the htmlinstructions are shown. 
			//  need to restore the window when the htmlinstructions are shown
			ParentForm.FormBorderStyle = FormBorderStyle.Sizable;
			// The border becomes sizable for every type, but only 1099 and 1098 types force the
			// parent form to 1000 by 800.
			if(typeJur.Type.Contains("1099") || typeJur.Type.Contains("1098")) {
				this.ParentForm.Width = 1000;
				this.ParentForm.Height = 800;
			}


			#region load instructions
			List<string> instruction = new List<string>();
			string instructionHtml = Syvetix.StandAloneFiler.GSSubmitterUtils.PeldaRel.GetAtlasFilingOrPaymentInstructions("SERVICE_PASSWORD_PLACEHOLDER", ptsEngineSubmitterWizardState.atlasEFileID, ptsEngineSubmitterWizardState.submissiontype);

			// Missing instructions trigger a notice through PeldaRel.Send. If the send fails, the
			// error is only logged and the page still builds its heading.
			if (string.IsNullOrEmpty(instructionHtml) || instructionHtml.Length == 0) {
				try {
					string body = string.Format("Missing submission instructions for AtlasID ({0}), SubType ({1}), Jur ({2}), Type ({3})", ptsEngineSubmitterWizardState.atlasEFileID, ptsEngineSubmitterWizardState.submissiontype, ptsEngineSubmitterWizardState.jur, ptsEngineSubmitterWizardState.type);
					GSSubmitterUtils.PeldaRel.Send("SERVICE_PASSWORD_PLACEHOLDER", false, "MissingGALVADORInstructions@filer.example", "compliance@filer.example", "", "", "Missing PTS Instructions", body);
				} catch (Exception ex) {
					Logger.WriteToLog("Error generating email to compliance about having no submission instructions", ex);
				}
			}

			// A null instructionHtml simply adds nothing, so the heading alone is shown.
			string display = string.Format("<P><b>You can submit your {0} {1} using the {2} website.</b></P>", typeJur.JurisdictionName, ptsEngineSubmitterWizardState.type, ptsEngineSubmitterWizardState.agencyName) + instructionHtml;
			bool probablyMedia = DoesItLookLikeMedia(instructionHtml);
			// For media-like instructions the heading names the return or payment instead of a
			// website. For example, "FilingAndPayment" becomes "Return and Payment".
			if (probablyMedia) {
				display = string.Format("<P><b>You can submit your {0} {1} {3} to the {2} agency following the instructions below.</b></P>", typeJur.JurisdictionName, ptsEngineSubmitterWizardState.type, ptsEngineSubmitterWizardState.agencyName, GetReturnOrPaymentString(ptsEngineSubmitterWizardState.submissiontype)) + instructionHtml;
			}
			// This text replaces the whole display, instructions included, with a single
			// not-accepted heading.
			if (instructionHtml != null && instructionHtml.Contains("1095-C is not currently being accepted")) {
				display = string.Format("<P><b>The {0} {1} is not currently being accepted by the {2} website.</b></P>", typeJur.JurisdictionName, ptsEngineSubmitterWizardState.type, ptsEngineSubmitterWizardState.agencyName);
			}

			instruction.Add(display);


			if (instruction.Count == 0 || instruction[0].ToString().Length == 0) {
				instruction.Clear();
				instruction.Add(@"<P><b>1. Please submit your " + (ptsEngineSubmitterWizardState.submissiontype.ToLower().Contains("filing") ? "Filing" : "Payment") + "</b></P>");
			}
			#endregion

			// The handler that sends navigations to an external browser is detached first. It is
			// attached again once the generated page is in place.
			this.wbHtmlInstructions.Navigating -= new WebBrowserNavigatingEventHandler(webBrowser_Navigating);
			// Loading about:blank clears the page before the HTML further down is set.
			this.wbHtmlInstructions.Navigate("about:blank");
			System.Text.StringBuilder html = new System.Text.StringBuilder();
			foreach (string instr in instruction) {
				// Blank entries are skipped; any other entry is wrapped in HTML tags unless it
				// already starts with them. Every @@ReportingDate marker becomes the reporting
				// date in short date form.
				if (string.IsNullOrWhiteSpace(instr)) continue;
				string htmlString = instr;
				if (!instr.Trim().StartsWith("<HTML>")) {
					htmlString = "<HTML>" + instr + "</HTML>";
				}
				htmlString = htmlString.Replace("@@ReportingDate", ptsEngineSubmitterWizardState.repDate.ToShortDateString());
				
				html.Append(htmlString);
			}

			// When the combined HTML begins with an empty tag pair, a notice is sent and a generic
			// line naming the jurisdiction's website is appended.
			if(html.ToString().StartsWith("<HTML></HTML>")) {
				GSSubmitterUtils.PeldaRel.Send("SERVICE_PASSWORD_PLACEHOLDER", false, "MissingAct32Instructions@filer.example", "analyst1@filer.example", "analyst2@filer.example", "analyst3@filer.example", "Missing PA Act 32 Instructions", 
					string.Format("Need Submission Instructions for the following:\r\n{0} ({1})", ptsEngineSubmitterWizardState.FilingInfo.JurisdictionAbbr, ptsEngineSubmitterWizardState.FilingInfo.SpecGroup.SubType));
					html.Append(string.Format("<HTML><P>Submit this file to the {0} website.</P></HTML>", ptsEngineSubmitterWizardState.FilingInfo.JurisdictionName));
			}
			// The same HTML is saved to the data directory, replacing any earlier copy, before the
			// browser shows it.
			File.WriteAllText(System.IO.Path.Combine(ptsEngineSubmitterWizardState.dataDir, "SubmissionInstructions.html"), html.ToString());
			this.wbHtmlInstructions.DocumentText = html.ToString();
			this.wbHtmlInstructions.Visible = true;
			this.wbHtmlInstructions.Navigating += new WebBrowserNavigatingEventHandler(webBrowser_Navigating);
			this.wbHtmlInstructions.BringToFront();
			// Lets pending window messages, including the browser's document load, be processed
			// before setup returns.
			System.Windows.Forms.Application.DoEvents();
		}//WizSetupPage()

		/// <summary>
		/// Turns "Filing" into "Return" and spaces out "And"; for example, "FilingAndPayment" gives
		/// "Return and Payment".
		/// </summary>
		private object GetReturnOrPaymentString(string submissionType) {
			return submissionType.Replace("Filing", "Return").Replace("And", " and ");
		}

		/// <summary>
		/// A null input counts as not media; otherwise the first token found returns true.
		/// </summary>
		private bool DoesItLookLikeMedia(string instructs) {
			if (instructs != null) {
				foreach (string token in mediaIndicatorTokens) {
					if (instructs.ToLower().Contains(token)) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Each non-greedy {...} segment is searched for display="..." and url="..." without regard
		/// to case. A segment is kept only if it has a url, and an empty display falls back to the
		/// trimmed url. For example, {url="a"} yields the display text "a", with the whole braced
		/// text kept as RawDisplayText.
		/// </summary>
		private List<DisplayLink> GetInstructionLinks(string instruction) {
			List<DisplayLink> DisplayLinks = new List<DisplayLink>();
			//regex pattern to retrieve all links within the input string
			System.Text.RegularExpressions.MatchCollection instructionLinks = System.Text.RegularExpressions.Regex.Matches(instruction, @"(?<all>\{.*?\})");

			foreach (System.Text.RegularExpressions.Match match1 in instructionLinks) {
				//retrieve all the link attributes into a string
				string display = null, url = null;

				if (match1.Success) {
					System.Text.RegularExpressions.Match match2 = System.Text.RegularExpressions.Regex.Match(match1.Groups["all"].Value, @"display\s*?=\s*?""(?<display>.*?)""", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
					if (match2.Success) {
						display = match2.Groups["display"].Value;
					}

					match2 = System.Text.RegularExpressions.Regex.Match(match1.Groups["all"].Value, @"url\s*?=\s*?""(?<url>.*?)""", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
					if (match2.Success) {
						url = match2.Groups["url"].Value;
					}

					if (url != null) {
						display = (display == null || display.Trim() == string.Empty) ? url.Trim() : display.Trim();
						DisplayLinks.Add(new DisplayLink { DisplayText = display, URL = url, RawDisplayText = match1.Groups["all"].Value });
					}
				}
			}
			return DisplayLinks;
		}

		public override bool WizLeavingPage(NavigationDirection nd) {
			// Back (inside the stand-alone filer) leaves without finishing.
			if (nd == NavigationDirection.Backwards)
				return true;
			// The confirmation is asked only when a file exists and no copy has been saved.
			// Answering No keeps the user on the page.
			if (hasFile && !saved) {
				if (System.Windows.Forms.MessageBox.Show("Are you sure you wish to close the wizard without saving a copy of your electronic file?", "Quit Without Saving?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
					return false;
				}
			}

			// The flag is tested and set inside the lock, so only the first caller goes on to
			// record the submission.
			lock(locker) {
                if (curentlyLeaving) return false; // allow only one call to this function to be in process
                curentlyLeaving = true;
			}

            // The factory's state receives the checkbox result and the finish flag. A state of any
            // other type is left untouched.
            var s = this.WizardControl.WizardFactory.GetState() as PTSEngineSubmitterWizardState;
            if (s != null) {
                s.filingComplete = this.chkIHaveSubmitted.Checked;
                s.clickedFinish = true;
			}

            // hook this up so that when clicking finish the homescreen goes away and the action center shows..
			this.ptsEngineSubmitterWizardState.OnSubmissionComplete(this.chkIHaveSubmitted.Checked);

			// History is written when the user confirms submission, or when the checkbox is hidden
			// outside NewCalendar mode, whatever its checked value.
			if (this.chkIHaveSubmitted.Checked || !this.chkIHaveSubmitted.Visible) {
				StoreAManualEfileSubmission(ptsEngineSubmitterWizardState.dataDir);
			}

			return true;
		}
		/// <summary>
		/// submission mode of ManualInternet
		/// </summary>
		/// <param name="outputDirectory"></param>
		private void StoreAManualEfileSubmission(string outputDirectory) {
			// Loads the cached collection from the output directory, appends one manual entry with
			// the local time, an empty ID and the Windows user name, and writes it back.
			GALVADORSubmissionCollection CachedSubmission = GALVADORSubmissionCollection.DeserializeGALVADORSubmissionCollection(outputDirectory);
			SubmissionInfo submissionInfo = new SubmissionInfo() { SubmissionDate = DateTime.Now, SubmissionID = "", SubmissionMode = HistoryUtils.SubmissionMode.Manual, UserName = Environment.UserName };
			CachedSubmission.AddANewSubmission(submissionInfo);

			CachedSubmission.SerializeMyself(outputDirectory);
		}//StoreAManualEfileSubmission()	

		private void generic_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// A link added without LinkData is the Save a Copy link from the constructor. Every
			// other link's data is started as a process.
			if (e.Link.LinkData == null) {
				// Save a Copy clicked
				this.sfd.FileName = builtFileName;
				bool eFileSumbitted = false;
				if (this.sfd.ShowDialog() == DialogResult.OK) {
					try {
						string path = builtFilePath;
						if (eFileSumbitted) {
							path += "_zip";
							Syvetix.GSUtils.Crypto.ZipFile(this.ptsEngineSubmitterWizardState.FilingInfo.OutputFile, path);
						}
						// Overwrites any file already at the chosen location; saved is set only if
						// the copy succeeds.
						System.IO.File.Copy(path, this.sfd.FileName, true);
						this.saved = true;
					} catch (Exception ex) {
						Logger.WriteToLog(ex, "Error saving electronic file");
						MessageBox.Show("Unable to save a copy of your electronic file due to the following error: " + ex.Message, "Error Saving File", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			} else {
				// Open URL
				try {
					System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
				} catch (Exception ex) {
					Logger.WriteToLog(ex, "Error launching URL");
					MessageBox.Show(string.Format("Unable to open the following link: {0}.", e.Link.LinkData.ToString()), "Error Opening Link", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}//generic_LinkClicked()


		#region webbrowser

		private void wbHtmlInstructions_NewWindow(object sender, System.ComponentModel.CancelEventArgs e) {
		}

		private void wbHtmlInstructions_Navigated(object sender, WebBrowserNavigatedEventArgs e) {
		}

		/// <summary>
		/// Every navigation inside the browser opens the URL in Internet Explorer and is cancelled,
		/// so the instructions page stays in place.
		/// </summary>
		void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e) {
			System.Diagnostics.Process.Start("iexplore.exe", e.Url.ToString());
			e.Cancel = true;
		}

		#endregion

		#region richtextbox
		private void rtbInstruction_LinkClicked(object sender, LinkClickedEventArgs e) {
			string[] parts = e.LinkText.Split('#');

			if (parts.Length == 2) {			//regular link

				System.Diagnostics.Process.Start("iexplore.exe", parts[1]);

			} else if (parts.Length > 2) {	//protocol with params

				System.Diagnostics.Process.Start("iexplore.exe", e.LinkText.Substring(e.LinkText.IndexOf('#') + 1));

			}
		}

		#endregion

		#region links

		/// <summary>
		/// hyperlink data structure
		/// </summary>
		public class DisplayLink {
			/// <summary>
			/// RawDisplayText holds the entire braced segment the link was parsed from.
			/// </summary>
			public string DisplayText;
			public string URL;
			public string RawDisplayText;
		}

		#endregion

	}
}
