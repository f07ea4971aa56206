/*
 * Reads employee records from the wizard state's XML file, keeps those that match the option
 * chosen in the drop-down, submits them as one batch to a SOAP service for verification, and
 * follows that batch until it finishes, fails or is cancelled. OnVerifyClick collects and submits
 * on the UI thread, using Application.DoEvents to keep the page painting, then queues
 * CheckSSNVStatus on the thread pool with the batch ID. The poller sends each display change back
 * through Invoke to WaitingCallback, UpdateProgress or FinishedCallback. It sorts failed records
 * into major and minor problem lists on the shared wizard state. SSNVBatchID and the Verify
 * button's state are shared by both threads and tell the poller when to stop. WizLoadState must
 * run before Verify is clicked, since it sets ws.
 */
using System;
using System.ServiceModel;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;
using Syvetix.GSUtils;
using TalveNix;

using TalveNix.PeldaRelSpace;

namespace Syvetix.WizardPages {
	/// <summary>
	/// Wizard page that verifies employee information with the SSA.
	/// </summary>
	public class SSNVerify : WizardPage {

		#region Fields

			private Label label1;
			private ProgressBar pbCollecting;
			private ProgressBar pbVerify;
			private Label label2;
			private Label labColETA;
			private Label labVerETA;
		private Label labVerComplete;
		private Panel panVer;
		private PictureBox pictureBox1;
		private Label labUnderway;
		private Panel panCol;
		private Label label3;
		private ComboBox cbVerifyOptions;
		private DateTimePicker dtVerifyCutoff;
		private Button bVerify;

			/// <summary>
			/// Wizard state cast in WizLoadState; supplies the XML path, registration and filing
			/// infos, and receives the verification results.
			/// </summary>
			private StandAloneFilerWizardState ws;
			private Button bCancel;

			/// <summary>
			/// Batch ID returned by SubmitSSNVBatch; zero until a batch is submitted, and set back
			/// to zero by Cancel, which the poller treats as a stop signal.
			/// </summary>
			int SSNVBatchID;
			private System.ComponentModel.Container components = null;

		#endregion

		#region Constructors

			public SSNVerify() {
				InitializeComponent();
				pbCollecting.Value = 0;
				pbVerify.Value = 0;
				labColETA.Text = "";
				labVerETA.Text = "";
				labVerComplete.Visible = false;
				labUnderway.Visible = false;
				// Selecting "All Active Employees" raises SelectedIndexChanged, which keeps the
				// cutoff picker hidden because that text has no "After".
				cbVerifyOptions.SelectedIndex = 0;
				// Default cutoff is midnight fourteen days before today; it only applies once the
				// "Hired After" option shows the picker.
				dtVerifyCutoff.Value = DateTime.Now.AddDays(-14).Date;
			}

		#endregion

		#region Methods

			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose( bool disposing ) {
				if( disposing ) {
					if(components != null) {
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}

			#region Component Designer generated code
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent() {
				System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SSNVerify));
			this.label1 = new System.Windows.Forms.Label();
			this.pbCollecting = new System.Windows.Forms.ProgressBar();
			this.pbVerify = new System.Windows.Forms.ProgressBar();
			this.label2 = new System.Windows.Forms.Label();
			this.labColETA = new System.Windows.Forms.Label();
			this.labVerETA = new System.Windows.Forms.Label();
			this.labVerComplete = new System.Windows.Forms.Label();
			this.panVer = new System.Windows.Forms.Panel();
			this.labUnderway = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panCol = new System.Windows.Forms.Panel();
			this.bVerify = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.cbVerifyOptions = new System.Windows.Forms.ComboBox();
			this.dtVerifyCutoff = new System.Windows.Forms.DateTimePicker();
			this.bCancel = new System.Windows.Forms.Button();
			this.panVer.SuspendLayout();
			this.panCol.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Collecting Employee Information...";
			// 
			// pbCollecting
			// 
			this.pbCollecting.Location = new System.Drawing.Point(8, 24);
			this.pbCollecting.Name = "pbCollecting";
			this.pbCollecting.Size = new System.Drawing.Size(328, 24);
			this.pbCollecting.TabIndex = 1;
			// 
			// pbVerify
			// 
			this.pbVerify.Location = new System.Drawing.Point(8, 24);
			this.pbVerify.Name = "pbVerify";
			this.pbVerify.Size = new System.Drawing.Size(328, 24);
			this.pbVerify.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(360, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "Verifying Employees...";
			// 
			// labColETA
			// 
			this.labColETA.Location = new System.Drawing.Point(8, 48);
			this.labColETA.Name = "labColETA";
			this.labColETA.Size = new System.Drawing.Size(344, 23);
			this.labColETA.TabIndex = 4;
			// 
			// labVerETA
			// 
			this.labVerETA.Location = new System.Drawing.Point(8, 48);
			this.labVerETA.Name = "labVerETA";
			this.labVerETA.Size = new System.Drawing.Size(344, 23);
			this.labVerETA.TabIndex = 5;
			// 
			// labVerComplete
			// 
			this.labVerComplete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labVerComplete.Location = new System.Drawing.Point(24, 248);
			this.labVerComplete.Name = "labVerComplete";
			this.labVerComplete.Size = new System.Drawing.Size(360, 23);
			this.labVerComplete.TabIndex = 6;
			this.labVerComplete.Text = "Verification Complete.  Please press Next to continue.";
			this.labVerComplete.Visible = false;
			// 
			// panVer
			// 
			this.panVer.Controls.Add(this.pbVerify);
			this.panVer.Controls.Add(this.label2);
			this.panVer.Controls.Add(this.labVerETA);
			this.panVer.Location = new System.Drawing.Point(16, 176);
			this.panVer.Name = "panVer";
			this.panVer.Size = new System.Drawing.Size(384, 72);
			this.panVer.TabIndex = 7;
			// 
			// labUnderway
			// 
			this.labUnderway.Location = new System.Drawing.Point(16, 72);
			this.labUnderway.Name = "labUnderway";
			this.labUnderway.Size = new System.Drawing.Size(400, 32);
			this.labUnderway.TabIndex = 8;
			this.labUnderway.Text = "The verification process is currently underway. Depending on SSA volume this will " +
    "take anywhere from 15 to 45 minutes per thousand employees.";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(432, 72);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(97, 179);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			// 
			// panCol
			// 
			this.panCol.Controls.Add(this.pbCollecting);
			this.panCol.Controls.Add(this.label1);
			this.panCol.Controls.Add(this.labColETA);
			this.panCol.Location = new System.Drawing.Point(16, 104);
			this.panCol.Name = "panCol";
			this.panCol.Size = new System.Drawing.Size(384, 72);
			this.panCol.TabIndex = 10;
			// 
			// bVerify
			// 
			this.bVerify.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bVerify.Location = new System.Drawing.Point(16, 32);
			this.bVerify.Name = "bVerify";
			this.bVerify.TabIndex = 11;
			this.bVerify.Text = "Verify";
			this.bVerify.Click += new System.EventHandler(this.OnVerifyClick);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(208, 23);
			this.label3.TabIndex = 12;
			this.label3.Text = "I wish to verify employee information for:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbVerifyOptions
			// 
			this.cbVerifyOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVerifyOptions.Items.AddRange(new object[] {
            "All Active Employees",
            "All Employees Hired After"});
			this.cbVerifyOptions.Location = new System.Drawing.Point(216, 8);
			this.cbVerifyOptions.Name = "cbVerifyOptions";
			this.cbVerifyOptions.Size = new System.Drawing.Size(208, 21);
			this.cbVerifyOptions.TabIndex = 13;
			this.cbVerifyOptions.SelectedIndexChanged += new System.EventHandler(this.cbVerifyOptions_SelectedIndexChanged);
			// 
			// dtVerifyCutoff
			// 
			this.dtVerifyCutoff.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtVerifyCutoff.Location = new System.Drawing.Point(432, 8);
			this.dtVerifyCutoff.Name = "dtVerifyCutoff";
			this.dtVerifyCutoff.Size = new System.Drawing.Size(96, 20);
			this.dtVerifyCutoff.TabIndex = 14;
			this.dtVerifyCutoff.Visible = false;
			// 
			// bCancel
			// 
			this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bCancel.Location = new System.Drawing.Point(20, 32);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(101, 23);
			this.bCancel.TabIndex = 15;
			this.bCancel.Text = "Cancel Verification";
			this.bCancel.Visible = false;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// SSNVerify
			// 
			this.Controls.Add(this.labVerComplete);
			this.Controls.Add(this.dtVerifyCutoff);
			this.Controls.Add(this.cbVerifyOptions);
			this.Controls.Add(this.bVerify);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.panCol);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.labUnderway);
			this.Controls.Add(this.panVer);
			this.Controls.Add(this.bCancel);
			this.Name = "SSNVerify";
			this.Size = new System.Drawing.Size(544, 312);
			this.StateName = "StandAloneFilerWizardState";
			this.WizDescription = "Your employee information is now being verified";
			this.WizTitle = "Verifying Employees";
			this.Load += new System.EventHandler(this.SSNVerify_Load);
			this.panVer.ResumeLayout(false);
			this.panCol.ResumeLayout(false);
			this.ResumeLayout(false);

			}
			#endregion

		#endregion

		#region WizardPage

			public override string WizGetHelp() {
				return "VerifyingEmployees";
			}

			/// <summary>
			/// Adds at most one SUTA option and one W2 option, however many filing infos share a
			/// type, comparing tax types without regard to case. Each added option becomes the
			/// selection, so when both are present the one whose filing info comes later in
			/// FilingInfos stays selected. Errors are logged and not rethrown.
			/// </summary>
			public override void WizLoadState(WizardState state) {
				try {
					base.WizLoadState( state );
					ws = (StandAloneFilerWizardState)state;

					//add options for the filing types present
					bool hasSuta = false;
					bool hasWage = false;
					foreach (FilingInfo fi in ws.FilingInfos) {
						if (hasSuta == false && fi.TaxType.ToUpper() == "SUTA") {
							hasSuta = true;
							cbVerifyOptions.Items.Add("Employees with Quarterly Suta Wages");
							cbVerifyOptions.SelectedIndex = cbVerifyOptions.Items.Count - 1;
						}
						if (hasWage == false && fi.TaxType.ToUpper() == "W2") {
							hasWage = true;
							cbVerifyOptions.Items.Add("Employees with W2 Wages");
							cbVerifyOptions.SelectedIndex = cbVerifyOptions.Items.Count - 1;
						}
					}
					

				} catch( Exception e ) {
					Logger.WriteToLog( e, "Error in WizLoadState of StandaloneFiler SSNVerify" );
				}
			}

			public override void WizPerformPageAction(NavigationDirection nd) {
			}

			/// <summary>
			/// Next is enabled only when the verify bar is full and non-zero, e.g. Maximum 120 and
			/// Value 120; the Value &gt; 0 test keeps an untouched bar from counting as full. Going
			/// backwards leaves the buttons as they are.
			/// </summary>
			public override void WizSetupPage( NavigationDirection nd ) {
				if (nd == NavigationDirection.Backwards) {
					return;
				}

				if (pbVerify.Value > 0 && pbVerify.Value == pbVerify.Maximum) {
					WizButtonsEnableNext();
				} else {
					WizButtonsDisableNext();
				}
				Application.DoEvents();

			}

		#endregion

		#region Event Handlers

			public void OnVerifyClick(Object sender, EventArgs ea) {
				// Verify is hidden and Cancel shown while work runs; every exit path below
				// restores them with the same three lines.
				bVerify.Enabled = false;
				bVerify.Visible = bVerify.Enabled;
				bCancel.Visible = !bVerify.Visible;
				
				Cursor = Cursors.WaitCursor;

				//can the server process SSNV requests right now?
				PeldaRelSoapClient ws2 = new PeldaRelSoapClient();
				// The service is asked about capacity before any of the file is read.
				if( !ws2.CanIProcessSSNV(ws.RegistrationInfo.ParentCompanyID) ) {
					VisualUtils.ShowError( GeneralProperties.GlobalThemeInfo.CompanyName + "'s servers are currently too busy with verification requests to accept any more employees at this time.  Please try back later or go back one screen and choose to continue without verifying your employees.", "Server Too Busy" );
					bVerify.Enabled = true;
					bVerify.Visible = bVerify.Enabled;
					bCancel.Visible = !bVerify.Visible;
					Cursor = Cursors.Default;
					return;
				}


				pbCollecting.Value = 0;
				pbVerify.Value = 0;
				labColETA.Text = "";
				labVerETA.Text = "";
				labVerComplete.Visible = false;
				labUnderway.Visible = true;


				//now, see if we can find something to verify
				ArrayList myEmps = new ArrayList();
				string cEIN = null;
				
                //Get Employee XML
				string empXMLPath = ws.XmlFile;
				

				try {


					//go thru whole file
					using (FileStream fsInfo = new FileStream(empXMLPath, FileMode.Open, FileAccess.Read, FileShare.Read)) {
					// The collecting bar counts in units of 1000 bytes of file, e.g. a
					// 2,500,000-byte file gives a Maximum of 2500.
					pbCollecting.Maximum = (int)fsInfo.Length / 1000;
					pbCollecting.Value = 0;
					
					XmlTextReader xtr = new XmlTextReader(fsInfo);
					// With no resolver, external resources referenced by the document are not
					// fetched.
					xtr.XmlResolver = null;
					
					DateTime dtCompanyTermDate = DateTime.MinValue;
					WSBriefTypicaEmployee myEmp = null;
					TimingUtils.StartTiming();
					DateTime dtHireDate = DateTime.MinValue;
					DateTime dtRehireDate = DateTime.MinValue;
					bool hasSutaWages = false;
					bool hasWageCode = false;
					string currCoID = "";
					int objectCounter = 0;
					// One node is seen per Read; each GetXMLValue call below matches only the
					// current node, so every field element is caught when the reader stands on it.
					while (xtr.Read()) {
						objectCounter++;
						try {
							// The bar and ETA are refreshed every 2500 nodes from the stream
							// position; setting Value past Maximum would throw, which the empty
							// catch ignores.
							if (objectCounter > 2500) {
								pbCollecting.Value = (int)fsInfo.Position / 1000;
								labColETA.Text = TimingUtils.GetETAText(pbCollecting.Value, pbCollecting.Maximum);
								objectCounter = 0;
							}
						} catch (Exception) {
						}

                        // The current company ID is kept and prefixed to each later employee ID,
                        // e.g. company "12" and employee "7" give "[12]7".
                        if (xtr.Name == "Company" && xtr.IsEmptyElement == false)
                        {
                            currCoID = xtr.GetAttribute("CompanyID");
                        }
                        Application.DoEvents();

						//EIN
						string xValue = GetXMLValue( xtr, "EIN" );
						if (xValue != null)
							cEIN = xValue;
						

						//---------------------------
						//now, it is an employee node
						//create new employee structure
						//---------------------------
						if (xtr.NodeType == XmlNodeType.Element && xtr.IsEmptyElement == false && xtr.Name == "Employee") {
							myEmp = new WSBriefTypicaEmployee();
							myEmp.EmployeeID = "[" + currCoID + "]" + xtr.GetAttribute("EmployeeID");
							dtCompanyTermDate = DateTime.MinValue;
							dtHireDate = DateTime.MinValue;
							hasSutaWages = false;
							hasWageCode = false;
							dtRehireDate = DateTime.MinValue;
							
						}

						//---------------------------
						//SSN
						//---------------------------
						xValue = GetXMLValue( xtr, "SSN" );
						if (xValue != null)
							myEmp.SSN = xValue;
						
						//---------------------------
						//First Name
						//---------------------------
						xValue = GetXMLValue( xtr, "FirstName" );
						if (xValue != null)
							myEmp.FirstName = xValue;

						//---------------------------
						//Last Name
						//---------------------------
						xValue = GetXMLValue( xtr, "LastName" );
						if (xValue != null)
							myEmp.LastName = xValue;

						//---------------------------
						//Hire Date
						//---------------------------
						xValue = GetXMLValue( xtr, "HireDate" );
						if (xValue != null) {
							try {
								MathUtils.TryDate( xValue, out dtHireDate );
							}
							catch {
							}
						}

						//---------------------------
						//Rehire Date
						//---------------------------
						xValue = GetXMLValue( xtr, "RehireDate" );
						if (xValue != null) {
							try {
								MathUtils.TryDate( xValue, out dtRehireDate );
							}
							catch {
							}
						}

		


						//---------------------------
						//Employer term date
						//---------------------------
						xValue = GetXMLValue( xtr, "TerminationDate" );
						if (xValue != null) {
							try {
								MathUtils.TryDate( xValue, out dtCompanyTermDate );
							}
							catch {
							}
						}

						//---------------------------
						//Birth Date
						//---------------------------
						xValue = GetXMLValue( xtr, "BirthDate" );
						if( xValue != null  &&  xValue.Length > 0 ) {
							try {
								DateTime dBirth = DateTime.MinValue;
								MathUtils.TryDate( xValue, out dBirth );
								myEmp.BirthDate = dBirth;
							} 
							catch( Exception ) {
							}
						}

						//---------------------------
						//QuarterlySutaWages
						//---------------------------
						xValue = GetXMLValue( xtr, "QuarterlySutaWages" );
						// Only the presence of a non-empty value is checked, not the amount.
						if (xValue != null && xValue.Length > 0) {
							hasSutaWages = true;
						}
						
						//---------------------------
						//Gender - will be 'M' or 'F'
						//---------------------------
						xValue = GetXMLValue( xtr, "Gender" );
						// A value beginning with "m" or "M" gives male; anything else, including
						// an empty value, gives false.
						if (xValue != null)
							myEmp.IsMale = (xValue.ToLower().StartsWith("m"));
						
						//---------------------------
						//Federal Wages
						//---------------------------
						xValue = GetXMLValue( xtr, "FederalWages" );
						if (xValue != null && xValue.Length > 0) {
							hasWageCode = true;
						}
						
						
						//---------------------------
						//If it is the end of the node, then process what we have
						//---------------------------
						if (xtr.NodeType == XmlNodeType.EndElement && xtr.Name == "Employee") {

							//see what options we have
							bool skip = false;
							
							//first, is it null (sanity check)
							if (myEmp == null) {
								skip = true;
							//check for checklinks when verifying active emps
							} else if (myEmp.LastName != null && myEmp.LastName.ToUpper().IndexOf("CHECKLINKS") != -1 && cbVerifyOptions.Text.ToUpper().IndexOf("ACTIVE") != -1) {
								skip = true;
							//terminated (and not rehired since) and they only want active emps?  then skip
							} else if (cbVerifyOptions.Text.ToUpper().IndexOf("ACTIVE") != -1 && dtCompanyTermDate != DateTime.MinValue && dtCompanyTermDate != SqlUtils.DateMinValue && dtCompanyTermDate <= DateTime.Now && dtCompanyTermDate >= dtHireDate && dtCompanyTermDate >= dtRehireDate) {
								skip = true;
							//check hire date...
							} else {
								// The cutoff applies whenever the picker is visible. An employee
								// with no HireDate keeps DateTime.MinValue and is skipped, while a
								// hire date equal to the cutoff is kept.
								if (dtVerifyCutoff.Visible && dtHireDate < dtVerifyCutoff.Value.Date) {
									skip = true;
								} else if (cbVerifyOptions.Text.ToUpper().IndexOf("QUARTERLY") != -1 && !hasSutaWages) {
									skip = true;							
								} else if (cbVerifyOptions.Text.IndexOf("W2") != -1 && !hasWageCode ) {
									skip = true;							
								} else {
									//nothing; process normal
								}
							}

							//if no skip, then add me to the list of employees to verify
							if (skip == false) {
								myEmps.Add(myEmp);
							}
						}

					}

					xtr.Close();
					}

					// The bar is forced full once the whole file has been read.
					labColETA.Text = "";
					pbCollecting.Value = pbCollecting.Maximum;

					// Without an EIN the batch cannot be sent. The UserFriendlyException's message
					// is shown as is, while any other error gets the generic message below.
					if (cEIN == null || cEIN.Trim().Length == 0) {
						throw new UserFriendlyException(GeneralProperties.GlobalThemeInfo.CompanyName + " was unable to find a valid EIN within your inforamtion.  Without an EIN, the SSA will not be able to verify your employees.");
					}

				} catch (UserFriendlyException ufe) {
					Logger.WriteToLog( ufe, "Error while collecting employee information." );
					VisualUtils.ShowError( ufe.Message, "Unable to Verify Information" );
					Cursor = Cursors.Default;
					bVerify.Enabled = true;
					bVerify.Visible = bVerify.Enabled;
					bCancel.Visible = !bVerify.Visible;
					return;
				} catch (Exception e) {
					Logger.WriteToLog( e, "Error while collecting employee information." );
					VisualUtils.ShowError( GeneralProperties.GlobalThemeInfo.CompanyName + " was unable to collect your empolyee information.  The verification process can not continue.  Please try again and, if the error persists, contact Syvetix support or go back and choose to continue e-filing without verifying your employee information.", "Unable to Collect Information" );
					Cursor = Cursors.Default;
					bVerify.Enabled = true;
					bVerify.Visible = bVerify.Enabled;
					bCancel.Visible = !bVerify.Visible;
					return;
				}


				// An empty list stops here before anything is submitted, so SSNVBatchID is
				// unchanged.
				if (myEmps.Count == 0) {
					Logger.WriteToLog( "User found no active employees with cb of " + cbVerifyOptions.Text + " and dt of " + dtVerifyCutoff.Value.ToShortDateString() );
					VisualUtils.ShowInfo( "There are no employees found that are eligible for verification.  Please adjust your options above or press 'Back' and skip the verification process.", "No Employees to Verify" );
					Cursor = Cursors.Default;
					bVerify.Enabled = true;
					bVerify.Visible = bVerify.Enabled;
					bCancel.Visible = !bVerify.Visible;
					return;
				}


				//check ssnv functionality again...
				if( !ws2.CanIProcessSSNV(ws.RegistrationInfo.ParentCompanyID) ) {
							
					VisualUtils.ShowError( GeneralProperties.GlobalThemeInfo.CompanyName + "'s servers are currently too busy with verification requests to accept any more employees at this time.  Please try back later or go back one screen and choose to continue without verifying your employees.", "Server Too Busy" );
					labVerETA.Text = "";
					labColETA.Text = "";
					pbVerify.Value = 0;
					pbCollecting.Value = 0;
					bVerify.Enabled = true;
					bVerify.Visible = bVerify.Enabled;
					bCancel.Visible = !bVerify.Visible;
					Cursor = Cursors.Default;
					return;
				}


				//now, call the ws
				ws2.InnerChannel.OperationTimeout = new TimeSpan(0,5,0);			

				// Results from an earlier run are dropped here; ssvNumberVerified counts the
				// employees submitted, not those that passed.
				ws.ssvMajorProblems = new ArrayList();
				ws.ssvMinorProblems = new ArrayList();
				ws.ssvNumberVerified = myEmps.Count;
				try {
					labVerETA.Text = "Estimating time remaining...";
					pbVerify.Maximum = myEmps.Count;
					label2.Text = "Verifying " + myEmps.Count + " employees...";
					Application.DoEvents();

					Refresh();
					Application.DoEvents();


					Application.DoEvents();

					Logger.WriteToLog("Submitting employees to the WS to process.");
					// The submit call blocks the UI thread until the service returns the batch ID,
					// which the poller is then given.
					SSNVBatchID = ws2.SubmitSSNVBatch(ws.RegistrationInfo.ParentCompanyID, StandAloneFilerFactory.FactoryWebKey, cEIN, (WSBriefTypicaEmployee[])myEmps.ToArray(typeof(WSBriefTypicaEmployee)) );
					Logger.WriteToLog("Have submitted SSNV employees; batch #" + SSNVBatchID);
					// The state argument carries the batch ID this poller follows.
					ThreadPool.QueueUserWorkItem( new WaitCallback(CheckSSNVStatus), SSNVBatchID);  
					
				} catch (Exception e) {
					// A failed submit restores Verify and also enables Next, as FinishedCallback
					// does.
					Logger.WriteToLog(e, "Error while verifying employee information outside of submit");
					VisualUtils.ShowError( "We were unable to verify your empolyee information.  Please try again and, if the error persists, contact support or go back and choose to continue e-filing without verifying your employee information.", "Unable to Collect Information" );
					Cursor = Cursors.Default;
					base.WizButtonsEnableNext();
					bVerify.Enabled = true;
					bVerify.Visible = bVerify.Enabled;
					bCancel.Visible = !bVerify.Visible;
					return;
				}
			}

			private delegate void WaitingDelegate( int compsahead, int empsahead );
			/// <summary>
			/// Runs on the UI thread through Invoke, with the company position in the queue and the
			/// number of employees still ahead.
			/// </summary>
			private void WaitingCallback( int compsahead, int empsahead ) {
				label2.Text = "Waiting in line on the SSA server in position " + compsahead + "...";
				labVerETA.Text = "The companies ahead of you have " + empsahead + " employees left to verify.";
				Logger.WriteToLog( "I'm waiting in line; " + compsahead + "/" + empsahead );

				Application.DoEvents();
			}

			private delegate void UpdateDelegate( int completed );
			/// <summary>
			/// Runs on the UI thread through Invoke and sets the bar to the server's completed
			/// count. The ETA assumes 1.1 seconds per remaining employee, rounded up: Maximum 500
			/// and Value 380 leave 120, which gives 132 seconds and "2:12".
			/// </summary>
			private void UpdateProgress( int completedCount ) {
				pbVerify.Value = completedCount;
				if( completedCount >= 10 ) {
					label2.Text = "Verified " + completedCount + " out of " + pbVerify.Maximum + " employees...";
				}
				else {
					label2.Text = "Verifying employees...";
				}

				double secondsLeft = Math.Ceiling((double)(1.1F*(pbVerify.Maximum - pbVerify.Value)));
				int minLeft = (int)secondsLeft / 60;
				int secondsRemainingInCurMinuteLeft = (int)secondsLeft % 60;
				labVerETA.Text = "Approximately " + minLeft + ":" + secondsRemainingInCurMinuteLeft.ToString("00") + " remaining.";
				Logger.WriteToLog( "I've verified " + completedCount.ToString("N0") + " out of " + pbVerify.Maximum.ToString("N0")  );

				Application.DoEvents();
				Application.DoEvents();
			}

			private delegate void FinishedDelegate( bool succeeded );
			/// <summary>
			/// On failure the message says "finish verifying" if any employee was counted and
			/// "verify" otherwise. Both paths enable Next and show Verify again, and a visible
			/// Verify also stops any poller still looping.
			/// </summary>
			private void FinishedCallback( bool succeeded ) {
				if (succeeded) {
					Logger.WriteToLog( "Successfully finished SSNV employees." );
					Cursor = Cursors.Default;
					labVerETA.Text = "";
					labVerComplete.Visible = true;
				} else {
					Logger.WriteToLog( "failure in finished callback");
					VisualUtils.ShowError( "We were unable to " + (( pbVerify.Value > 0 ) ? "finish verifying" : "verify" ) + " your employee information.  These failures are often caused by internet congestion or from too many companies using this service at once.  Please try again and, if the error persists, contact support or go back and choose to continue e-filing without verifying your employee information.", "Unable to Collect Information" );
				}
				base.WizButtonsEnableNext();
				bVerify.Enabled = true;
				bVerify.Visible = bVerify.Enabled;
				bCancel.Visible = !bVerify.Visible;
				Cursor = Cursors.Default;										

				Application.DoEvents();
				Application.DoEvents();
			}
			
			/// <summary>
			/// This thread will wait and check and idle away until it's done, then it'll see the
			/// results and update the display as needed
			/// </summary>
			/// <param name="o">The batch ID this poller follows</param>
			private void CheckSSNVStatus(object o) {
				//Sleep for 5 sec to allow other thread to start
				try {
					Thread.Sleep(5000);
				} catch {
				}


				//this is to get around cpu spikes causing hangs...
				bool hadProblem = false;
				while (true) {
					try {
						int batchID = (int)o;
						// Verify enabled or visible again, or a different current batch ID, means
						// this run ended or was cancelled.
						if (bVerify.Enabled || bVerify.Visible || batchID != SSNVBatchID) {
							//we must have cancelled
							break;
						}
					
						PeldaRelSoapClient ws2 = new PeldaRelSoapClient();
					
						//get status; check cancel and good status
						int numEmpsCompleted = ws2.SSNVBatchCompletedCount(batchID);
						if (numEmpsCompleted == 0) {
							int empsInLine;
							int compsInLine = ws2.SSNVGetPlaceInLine(out empsInLine, batchID);
							if (empsInLine > 0) {
								//tell the callback we're waiting
								this.Invoke( new WaitingDelegate( WaitingCallback ), compsInLine, empsInLine );
							}
						
						} else if (numEmpsCompleted == -1) {
							//error
							Logger.WriteToLog( "WS found an emp with a critical error status." );
							this.Invoke( new FinishedDelegate( FinishedCallback ), false );
							break;
						
						} else {
							//tell the callback we've completed numEmpsCompleted
							this.Invoke( new UpdateDelegate( UpdateProgress ), numEmpsCompleted );
						
							//see if we're done
							if (pbVerify.Maximum == pbVerify.Value) {

								//Get Failures
								WSBriefTypicaEmployee[] failures = ws2.GetSSNVFailuresFromBatch(StandAloneFilerFactory.FactoryWebKey, batchID);
								// Only the six listed codes are kept; a failure with any other
								// code goes into neither list.
								foreach (WSBriefTypicaEmployee emp in failures) {
									if (emp.errCode == SSAVerificationResults.RESULT_INVALID_EMP_NF 
										|| emp.errCode == SSAVerificationResults.RESULT_INVALID_SSN
										|| emp.errCode == SSAVerificationResults.RESULT_INVALID_EIN) {
										ws.ssvMajorProblems.Add( emp );
									} else if (emp.errCode == SSAVerificationResults.RESULT_INVALID_SEX_CODE
										|| emp.errCode == SSAVerificationResults.RESULT_INVALID_NAME
										|| emp.errCode == SSAVerificationResults.RESULT_INVALID_DOB) {
										ws.ssvMinorProblems.Add( emp );
									}
								}
								
								//tell the callback we're done
								Logger.WriteToLog("Finished SSNV successfully.");
								this.Invoke( new FinishedDelegate( FinishedCallback ), true );
								break;
							
							}
						}
					
						// A pass with no exception resets the flag, so only two errors in a row
						// end the run.
						hadProblem = false;
					
						//sleep a while
						int sleepTimeInSeconds = 30;
						int trueRemainingSeconds = pbVerify.Maximum - pbVerify.Value;
						if (trueRemainingSeconds < 50) {
							//if we have just a few more emps, sleep less!
							sleepTimeInSeconds = 15;
							Logger.WriteToLog("almost done, only " + trueRemainingSeconds + " left."); 
						}
					
						Thread.Sleep(sleepTimeInSeconds * 1000);

					
					} catch (Exception we) {
						// The first error is logged and retried after 2 seconds, skipping the
						// normal sleep; a second consecutive error reports failure.
						if (!hadProblem) {
							//may have been a cpu spike...
							Logger.WriteToLog(we, "Got an error in CheckSSNV Status; going to assume it's an intermittant thing and try again, though.");
							Thread.Sleep(2000);
							hadProblem = true;
							continue;
						}
						Logger.WriteToLog(we, "Error while verifying employee information in loop.");
						this.Invoke( new FinishedDelegate( FinishedCallback ), false );
						break;
                    }
				}
			}

			/// <summary>
			/// Thread callback that releases the server lock on the SSNV
			/// </summary>
			/// <param name="o">Not used</param>
			private void ReleaseWSLock( Object o ) {
				try {
					Logger.WriteToLog("Verified one or more batches; Going to release the lock.");
					PeldaRelSoapClient ws2 = new PeldaRelSoapClient();
					ws2.FinishedProcessingSSNV();
					Logger.WriteToLog("SSNV Lock Released Successfully..");
				} catch (Exception e) {
					Logger.WriteToLog(e, "Error while releasing SSNV lock.");
				}
			}




			
			//gets an element's "xvalue"
			private string GetXMLValue( XmlTextReader xtr, string nodeName ) {
				if ( xtr.NodeType == XmlNodeType.Element  &&
					 xtr.Name == nodeName ) {
					return xtr.GetAttribute("Value");
				}
				return null;
			}

		#endregion

		#region Public Methods

			/// <summary>
			/// Leaving in any direction but forward after a batch was submitted cancels that batch
			/// on the service. Cancel errors are only logged, and navigation is never blocked.
			/// </summary>
			public override bool WizLeavingPage( NavigationDirection nd ) {
				if (nd != NavigationDirection.Forwards && SSNVBatchID > 0) {
					try {
						PeldaRelSoapClient ws2 = new PeldaRelSoapClient();
						ws2.SSNVCancelBatch( StandAloneFilerFactory.FactoryWebKey, SSNVBatchID );
						Logger.WriteToLog("user went back cancelled ssnv batch# " + SSNVBatchID);
					} catch (Exception e) {
						Logger.WriteToLog("Error cancelling my ssnv batch.", e);
					}
				}
				return true;
			}

		#endregion

		/// <summary>
		/// The picker is shown only for the option containing "After", and OnVerifyClick tests its
		/// visibility to decide whether the cutoff applies.
		/// </summary>
		private void cbVerifyOptions_SelectedIndexChanged(object sender, System.EventArgs e) {
			dtVerifyCutoff.Visible = (cbVerifyOptions.Text.IndexOf("After") != -1);
		}

		private void SSNVerify_Load(object sender, System.EventArgs e) {
		
		}

		/// <summary>
		/// Cancels the batch on the service, then sets the ID to zero and shows Verify, which both
		/// stop the poller, and disables Next. If the service call throws, the error is logged and
		/// the buttons stay as they were.
		/// </summary>
		private void bCancel_Click(object sender, System.EventArgs e) {
			try {
				PeldaRelSoapClient ws2 = new PeldaRelSoapClient();
				ws2.SSNVCancelBatch( StandAloneFilerFactory.FactoryWebKey, SSNVBatchID );
				Logger.WriteToLog("user manually cancelled ssnv batch# " + SSNVBatchID);
				SSNVBatchID = 0;
				Cursor = Cursors.Default;
				bVerify.Enabled = true;
				bVerify.Visible = bVerify.Enabled;
				bCancel.Visible = !bVerify.Visible;
				WizButtonsDisableNext();
				VisualUtils.ShowInfo("Employee verification has been cancelled.  You may press 'Verify' to restart or 'Back' to continue your filing without verifying your employees.", "Verification Cancelled.");
			} catch (Exception ex) {
				Logger.WriteToLog("Error cancelling my ssnv batch.", ex);
			}
		}
	}
}
