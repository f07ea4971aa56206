/*
 * Runs a wizard that checks the company's AutoMail allowance with the web service, turns the
 * source form XML into a processing-center file, and uploads it with the contact details. All the
 * work happens in the AutoMail click handler, in order: a contact dialog, the allowance query, a
 * mergeable XML file written under a temporary folder beside the executable, conversion by
 * ProduceMM, a log check, in-memory zipping and submission. If the log reports errors, the wizard
 * shows the converted log and closes instead of uploading. Two progress bars show the work: the
 * total bar advances once per stage, and the current bar is driven either by a timer or by the
 * converter's IntDllFeedback callback. The source reader is closed after the merge step, so each
 * wizard instance reads it only once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.IO;
using SyveTix;
using Syvetix.Controls;

namespace Syvetix.Cosmos.Filer {
	/// <summary>
	///      Represents the (W-2/999) wizard window
	/// </summary>

	public class AutoMailWizard : System.Windows.Forms.Form {

        /// <summary>
        /// compid identifies the company to the service and to the merge step; numemps is the local
        /// form count that is compared against the allowance.
        /// </summary>
        private int compid,numemps;
        /// <summary>
        /// One proxy per wizard, used for both the allowance query and the upload.
        /// </summary>
        private global::IFiler.com.syvetix.www.MagNETService ws = new global::IFiler.com.syvetix.www.MagNETService(); //access to MagNETService
        private XmlTextReader sourcereader;       
        private Syvetix.Controls.LabelGradient labWizard;
        private Syvetix.Controls.LabelGradient labAutoMail;
        private System.Windows.Forms.Panel pantop;
        private System.Windows.Forms.Splitter splithor;
        private System.Windows.Forms.Panel panmain;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labinstr;
        private System.Windows.Forms.Button butAutoMail;
        private System.Windows.Forms.Button butclose;
        private System.Windows.Forms.Label labcur;
        private System.Windows.Forms.Label labtot;

      private System.ComponentModel.Container components = null;
       
       
	   /// <summary>
	   /// formspecid is stored as mailspecid and serves both as the allowance query key and as the
	   /// conversion spec passed to ProduceMM.
	   /// </summary>
	   public AutoMailWizard(XmlTextReader sourcereader,int compid,int numemps,
		   IFiler ifiler,int formspecid,string title,string instructions,string action,string formtype, string successmessage, CompanyInfo ci) {
		   
         // Must run before labinstr.Text is assigned below, because the label is created here.
         InitializeComponent();
		   this.sourcereader = sourcereader;
		   this.compid = compid;
		   this.numemps = numemps;
		   this.ifiler = ifiler;
		   this.Text = title;
		   labinstr.Text = instructions;
		   this.action = action;
		   this.successmessage = successmessage;
		   this.formtype = formtype;
		   this.mailspecid = formspecid;
           this.ci = ci;
             
      }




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




		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AutoMailWizard));
         this.labWizard = new Syvetix.Controls.LabelGradient();
         this.labAutoMail = new Syvetix.Controls.LabelGradient();
         this.pantop = new System.Windows.Forms.Panel();
         this.splithor = new System.Windows.Forms.Splitter();
         this.panmain = new System.Windows.Forms.Panel();
         this.pictureBox1 = new System.Windows.Forms.PictureBox();
         this.labtot = new System.Windows.Forms.Label();
         this.labcur = new System.Windows.Forms.Label();
         this.butAutoMail = new System.Windows.Forms.Button();
         this.butclose = new System.Windows.Forms.Button();
         this.labinstr = new System.Windows.Forms.Label();
         this.borderpan = new Syvetix.Controls.BorderPanel();
         this.progtot = new System.Windows.Forms.ProgressBar();
         this.progcur = new System.Windows.Forms.ProgressBar();
         this.pantop.SuspendLayout();
         this.panmain.SuspendLayout();
         this.SuspendLayout();
         // 
         // labWizard
         // 
         this.labWizard.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
         this.labWizard.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.labWizard.GradientColorTwo = System.Drawing.Color.FromArgb(((System.Byte)(116)), ((System.Byte)(165)), ((System.Byte)(206)));
         this.labWizard.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
         this.labWizard.Location = new System.Drawing.Point(291, 0);
         this.labWizard.Name = "labWizard";
         this.labWizard.Size = new System.Drawing.Size(295, 56);
         this.labWizard.TabIndex = 0;
         this.labWizard.Text = "Wizard";
         this.labWizard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // labAutoMail
         // 
         this.labAutoMail.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
         this.labAutoMail.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.labAutoMail.GradientColorTwo = System.Drawing.Color.FromArgb(((System.Byte)(116)), ((System.Byte)(165)), ((System.Byte)(206)));
         this.labAutoMail.Location = new System.Drawing.Point(0, 0);
         this.labAutoMail.Name = "labAutoMail";
         this.labAutoMail.Size = new System.Drawing.Size(294, 56);
         this.labAutoMail.TabIndex = 1;
         this.labAutoMail.Text = "AutoMail";
         this.labAutoMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // pantop
         // 
         this.pantop.Controls.Add(this.labWizard);
         this.pantop.Controls.Add(this.labAutoMail);
         this.pantop.Dock = System.Windows.Forms.DockStyle.Top;
         this.pantop.Location = new System.Drawing.Point(0, 0);
         this.pantop.Name = "pantop";
         this.pantop.Size = new System.Drawing.Size(586, 56);
         this.pantop.TabIndex = 2;
         // 
         // splithor
         // 
         this.splithor.Dock = System.Windows.Forms.DockStyle.Top;
         this.splithor.Location = new System.Drawing.Point(0, 56);
         this.splithor.Name = "splithor";
         this.splithor.Size = new System.Drawing.Size(586, 3);
         this.splithor.TabIndex = 3;
         this.splithor.TabStop = false;
         // 
         // panmain
         // 
         this.panmain.Controls.Add(this.progtot);
         this.panmain.Controls.Add(this.progcur);
         this.panmain.Controls.Add(this.pictureBox1);
         this.panmain.Controls.Add(this.labtot);
         this.panmain.Controls.Add(this.labcur);
         this.panmain.Controls.Add(this.butAutoMail);
         this.panmain.Controls.Add(this.butclose);
         this.panmain.Controls.Add(this.labinstr);
         this.panmain.Controls.Add(this.borderpan);
         this.panmain.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panmain.Location = new System.Drawing.Point(0, 59);
         this.panmain.Name = "panmain";
         this.panmain.Size = new System.Drawing.Size(586, 372);
         this.panmain.TabIndex = 4;
         // 
         // pictureBox1
         // 
         this.pictureBox1.BackColor = System.Drawing.Color.DarkGray;
         this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
         this.pictureBox1.Location = new System.Drawing.Point(24, 216);
         this.pictureBox1.Name = "pictureBox1";
         this.pictureBox1.Size = new System.Drawing.Size(176, 144);
         this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
         this.pictureBox1.TabIndex = 8;
         this.pictureBox1.TabStop = false;
         // 
         // labtot
         // 
         this.labtot.Location = new System.Drawing.Point(224, 288);
         this.labtot.Name = "labtot";
         this.labtot.Size = new System.Drawing.Size(256, 16);
         this.labtot.TabIndex = 6;
         this.labtot.Text = "Total Progress";
         this.labtot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.labtot.Visible = false;
         // 
         // labcur
         // 
         this.labcur.Location = new System.Drawing.Point(224, 240);
         this.labcur.Name = "labcur";
         this.labcur.Size = new System.Drawing.Size(248, 16);
         this.labcur.TabIndex = 4;
         this.labcur.Text = "Processing Forms";
         this.labcur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.labcur.Visible = false;
         // 
         // butAutoMail
         // 
         this.butAutoMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.butAutoMail.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
         this.butAutoMail.ForeColor = System.Drawing.Color.Black;
         this.butAutoMail.Location = new System.Drawing.Point(400, 328);
         this.butAutoMail.Name = "butAutoMail";
         this.butAutoMail.TabIndex = 3;
         this.butAutoMail.Text = "AutoMail";
         this.butAutoMail.Click += new System.EventHandler(this.butAutoMail_Click);
         // 
         // butclose
         // 
         this.butclose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.butclose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
         this.butclose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.butclose.ForeColor = System.Drawing.Color.Black;
         this.butclose.Location = new System.Drawing.Point(488, 328);
         this.butclose.Name = "butclose";
         this.butclose.TabIndex = 2;
         this.butclose.Text = "Close";
         this.butclose.Click += new System.EventHandler(this.butClose_Click);
         // 
         // labinstr
         // 
         this.labinstr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.labinstr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.labinstr.Location = new System.Drawing.Point(16, 24);
         this.labinstr.Name = "labinstr";
         this.labinstr.Size = new System.Drawing.Size(552, 192);
         this.labinstr.TabIndex = 1;
         this.labinstr.Text = "labinst";
         // 
         // borderpan
         // 
         this.borderpan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.borderpan.BackColor = System.Drawing.Color.White;
         this.borderpan.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(153)));
         this.borderpan.BorderPadding = 5;
         this.borderpan.BorderWidth = 3;
         this.borderpan.Location = new System.Drawing.Point(0, 0);
         this.borderpan.Name = "borderpan";
         this.borderpan.Size = new System.Drawing.Size(584, 368);
         this.borderpan.TabIndex = 15;
         // 
         // progtot
         // 
         this.progtot.Location = new System.Drawing.Point(224, 304);
         this.progtot.Name = "progtot";
         this.progtot.Size = new System.Drawing.Size(340, 16);
         this.progtot.TabIndex = 17;
         this.progtot.Visible = false;
         // 
         // progcur
         // 
         this.progcur.Location = new System.Drawing.Point(224, 256);
         this.progcur.Name = "progcur";
         this.progcur.Size = new System.Drawing.Size(340, 16);
         this.progcur.TabIndex = 16;
         this.progcur.Visible = false;
         // 
         // AutoMailWizard
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.BackColor = System.Drawing.Color.White;
         this.CancelButton = this.butclose;
         this.ClientSize = new System.Drawing.Size(586, 431);
         this.Controls.Add(this.panmain);
         this.Controls.Add(this.splithor);
         this.Controls.Add(this.pantop);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.Name = "AutoMailWizard";
         this.ShowInTaskbar = false;
         this.Text = "Syvetix AutoMail Wizard";
         this.Closing += new System.ComponentModel.CancelEventHandler(this.AutoMailWizard_Closing);
         this.Load += new System.EventHandler(this.AutomailWizarld_Load);
         this.pantop.ResumeLayout(false);
         this.panmain.ResumeLayout(false);
         this.ResumeLayout(false);

      }
		#endregion


		private void AutomailWizarld_Load(object sender, EventArgs e) {
		}
      
      private void labdesc_Click(object sender, EventArgs e) {

      }
      
      private void butClose_Click(object sender, EventArgs e) {
         Close();
      }




		/// <summary>
		/// A Windows Forms timer only ticks when messages are pumped, which is why the long steps
		/// call Application.DoEvents to keep this animation moving.
		/// </summary>
		System.Windows.Forms.Timer progt = new System.Windows.Forms.Timer();

		/// <summary>
		/// Advances the current bar in steps of 3 and wraps to zero. With Maximum 100 it climbs 0,
		/// 3, … 96, 99, then 99 is not below 97, so it resets to 0.
		/// </summary>
		private void ProgTEventHandler(Object obj,EventArgs ea) {
			
			if (progcur.Value < progcur.Maximum - 3)
				progcur.Value += 3;
			else 
				progcur.Value = 0;

			Application.DoEvents();

			
			progt.Enabled = true;
		}


		// This actually does all the work
		//
		private IFiler ifiler;
		private string action;
		private string successmessage;
		private CompanyInfo ci;
		private string formtype; // t4, t4a, t4nr, 999, etc.
		private Syvetix.Controls.BorderPanel borderpan;
      	private System.Windows.Forms.ProgressBar progtot;
		private System.Windows.Forms.ProgressBar progcur;
		private int mailspecid;
		/// <summary>
		/// Last state name reported by the converter, so the total bar moves only when the state
		/// changes; it is not reset between runs.
		/// </summary>
		private string prevstate = null;
      
		private void butAutoMail_Click(object sender, EventArgs e) {
			
            // The whole run is abandoned unless the contact dialog returns OK; its data is not
            // read here, only ci is used later.
            ContactRequest cr = new ContactRequest("AutoMail", ci);
            if (cr.ShowDialog() != DialogResult.OK)
                return;

			
			progtot.Value = 0;
			// Four explicit stage increments fit within 10; IntDllFeedback may add more steps and
			// grows Maximum if the bar fills.
			progtot.Maximum = 10;
			labcur.Text = "Requesting " + this.action + "  Authorization";
			labcur.Visible = true;
			progcur.Visible = true;
			labtot.Visible = true;
			progtot.Visible = true;
			this.Cursor = Cursors.WaitCursor;
			// Both buttons stay disabled while work runs, so the form can't be closed or restarted
			// mid-run; only the close button is re-enabled afterward.
			butclose.Enabled = false;
			butAutoMail.Enabled = false;
			Application.DoEvents();


			progt.Interval = 1000;
			progt.Tick += new EventHandler(ProgTEventHandler);
			

			try {

				progt.Start();

				//
				// Ask the server how many automail forms the current user is qualified
				// to send.  If this number of forms is les that the number of locally
				// generated forms, don't allow AutoMailing
				//

				int avail = 0;
				try {
					// Any failure of this call is reported as a connectivity problem, whatever its
					// real cause.
					avail = this.ws.NumAuthForAutoMail(mailspecid,compid);
				} catch (Exception e87) {
                    e87.ToString();// Disable warning passive
					throw new Exception("FormsLite can not " + action +" your forms because it was unable to connect to the internet.  " +
						"If you believe you are currently connected to the internet, please contact Syvetix support.");
				}

				// -1 means not registered. Otherwise the allowance must cover every form: avail 40
				// with numemps 50 is refused, while 50 and 50 passes.
				if (avail==-1)
					throw new Exception("FormsLite can not " + action +
						" your forms to their recipients because you are not registered with Syvetix " +
						"to use the AutoMail feature.  Please contact Syvetix Software " +
						"if you wish to enable AutoMailing.");
				else
					if (avail<numemps)
						throw new Exception("FormsLite can not " + action +" your forms " +
							"to their recipients because you are only registered to " + action + " " +
							avail + " forms and you have " +
							numemps + " forms in your FormSet.  Please call Syvetix to increase your AutoMail limit.");

				//
				// This is the place that local technical maintenance files are stored
				//

				string appdir = Path.GetDirectoryName(
					System.Reflection.Assembly.GetExecutingAssembly().Location) + 
					"\\Temporary Files\\" + action + formtype + "\\";
			
				// The folder is "Temporary Files\" plus action plus formtype under the
				// executable's directory, so action "Mail" with formtype "T4" gives "Temporary
				// Files\MailT4\". CreateDirectory succeeds if the folder already exists.
				try {
					Directory.CreateDirectory(appdir);
				} catch (Exception e1) {
                    e1.ToString();//disable passive warning
					throw new Exception("FormsLite can not " + action +" your forms " +
						"because your computer's security will not allow it to create the temporary " +
						"files it requires.  Please contact an IT worker to increase FormsLite's security clearance");

				}

				//
				// Build the XML file of the Tax Forms
				// 
				progt.Stop();
				progtot.Value += 1;
				progcur.Value = 0;

				labcur.Text = "Collecting Form Data";
				Application.DoEvents();
				string xmlfilename = action + ".xml";
				// The XML is written in ASCII and overwrites any file left by an earlier run.
				XmlTextWriter targetxmlwriter = new XmlTextWriter(appdir + xmlfilename,System.Text.Encoding.ASCII);
				ifiler.MakeXMLMergeable(sourcereader,targetxmlwriter,compid,progcur,numemps,ci);
				targetxmlwriter.Close();
				sourcereader.Close();
            //
            // Transform the XML FormSet to MagMedia format for Tax Form Center
            // 
            progtot.Value += 1;
				progcur.Value = 0;
				labcur.Text = "Converting Data To Processing Center Format";
				Application.DoEvents();

				Directory.CreateDirectory(appdir);
				// ProduceMM reads the merged XML, writes log.txt into appdir, reports progress
				// through IntDllFeedback, and returns the output file name relative to appdir.
				string magmediafilename = 
					(SyveTix.MagneticMedia.ProduceMM("YOUR-LICENSE-KEY","FormsLite",
					appdir + xmlfilename,mailspecid,appdir,"log.txt",
					new SyveTix.ProgressDelegate(this.IntDllFeedback)));

				// Both the log and the output file must exist before the log is read.
				if (!File.Exists(appdir + "log.txt") || !File.Exists(appdir + magmediafilename)) {
					throw new Exception("FormsLite could not " + action + " your forms because it encountered a critical error while transforming them into the format required by the tax form processing center.  Please contact Syvetix support.");
				}

				//
				// If there are errors, stop now and report them
				//
				StreamReader srlog = new StreamReader(appdir + "log.txt");
				string sfileerrors = srlog.ReadToEnd();



				// A case-sensitive search for "Error" anywhere in the log; a log with only
				// warnings lets the run continue.
				if (sfileerrors.IndexOf("Error") != -1) {
					MessageBox.Show("FormsLite was unable to " + action + 
						" your forms because it encountered information that was either incorrect or incomplete.  You will need to " +
						"correct these problems before FormsLite will be able to " + action + ".  When you click OK, this window will close and FormsLite" + 
						" will bring up a sheet of all the problems it encountered.  These problems will be listed as either 'Errors' or 'Warnings'.  Errors " +
						"are problems that must be fixed.  Warnings imply that FormsLite is uncertain if something is correct or not and is asking you to double " +
						"check.  Please review each of these problems and make changes to your forms to correct them, as approriate.  Once you have finished, you " +
						"may attempt to " + action + " again.", "Errors found in Forms", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    progt.Start();
					progcur.Maximum = 50;
					labcur.Text = "Opening up Log File";
					Application.DoEvents();

               //
               // Make sure the new filename doesn't already exist.  If it does, try deleting it
               // and if it won't go away, increase number until it's unique
               //
               int num = 0;
               string basename = appdir + "newlog";
               string ofilename = null;

               for (;;) {
                  ofilename = basename + (num++).ToString() + ".txt";
                  try {
                     if (File.Exists(ofilename)) {
                        File.Delete(ofilename);
                     }
                     break;
                  } catch (Exception) {
                     //
                     // This file already exists, and also won't go away
                     //
                  }
               }
                     
                    
               // The log is converted into the chosen text file before it is shown.
               ifiler.ConvertLogFile(appdir + "log.txt",ofilename,true);
					

					try {
						// Word is tried first and Notepad is the fallback; a failure of both only
						// shows a message.
						System.Diagnostics.Process.Start("winword","\"" + ofilename + "\"");
					} catch {
						try {
							System.Diagnostics.Process.Start("notepad","\"" + ofilename + "\"");
						} catch (Exception e35) {
							MessageBox.Show("Unfortunately, FormsLite encountered problems while trying to display the errors with your forms.  Please contact Syvetix support and give them the following message: " + e35.Message,"Can not display errors",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}

					}

					progt.Stop();
					// On the error path the wizard closes itself instead of returning to the idle
					// state.
					Close();
					return;

				}
				srlog.Close();

         //
         // Zip and Encrypt the File
         progtot.Value += 1;
         progcur.Value = 0;
         labcur.Text = "Compressing and Encrypting Data";
         Application.DoEvents();
         // The zip is built in memory; MemoryStream.ToArray still returns the contents after
         // Close, which the upload step relies on.
         MemoryStream zipped = new MemoryStream();
         ifiler.ZipFile(appdir + magmediafilename, zipped, "ZIP-PASSWORD-PLACEHOLDER");
         zipped.Close();
         Application.DoEvents();


         //
         // Send the file up to Syvetix
         progtot.Value += 1;
         progcur.Value = 0;
         labcur.Text = "Transmitting Data";
         progt.Start();
         Application.DoEvents();

         try {
            //
            // Serialize the file to the server
            byte[] barray = zipped.ToArray();
            Application.DoEvents();

            // Flags the sender as external unless the contact email contains "syvetix.com", in
            // any case.
            bool isext = ci.contactemail.ToLower().IndexOf("syvetix.com") == -1;
            ws.SubmitFormsLiteActionFile(action,barray,ci.companyname,ci.contactname,ci.contactphone,ci.contactemail,isext);

         } catch (Exception e36) {
            Exception innere = e36.InnerException;

            // The message contains the action word, so the outer catch shows it as one of its own
            // messages; the server's text is cut to 30 characters.
            throw new Exception("FormsLite was unable to " + action + " your forms because it could not transmit them to the tax form processing center.  Please contact Syvetix support with the following message: " + ((e36.Message.Length > 30)?e36.Message.Substring(0,30):e36.Message));
         }


				
				progt.Stop();
				// Both bars are forced full on success, whatever the converter callbacks left them
				// at.
				progtot.Value = progtot.Maximum;
				progcur.Value = progcur.Maximum;
				labcur.Text = action + " Complete";
				
				butclose.Enabled = true;
				this.Cursor = Cursors.Default;

				Application.DoEvents();

				MessageBox.Show(successmessage,action + " Complete",MessageBoxButtons.OK,MessageBoxIcon.Information);

			} catch (Exception exspec) {
				
				// Messages containing the action name, compared case-insensitively, are this
				// method's own and are shown as is (lowercased); any other exception is wrapped as
				// unexpected and its message appended.
				string strmsg = exspec.Message.ToLower();
				if (strmsg.IndexOf(action.ToLower()) == -1) {
					System.Windows.Forms.MessageBox.Show("An unexpected error occured while attempting to " + action + " your forms.  Please contact Syvetix support and give them the following message: " + exspec.Message,action + " Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				} else {
					System.Windows.Forms.MessageBox.Show(strmsg,action + " Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				labcur.Text = "Error Occurred";
				try {
					// Stops the animation timer; the button stays disabled after an error, so only
					// Close remains usable.
					progt.Enabled = false;
				} catch {
				}
				this.Cursor = Cursors.Default;
				progcur.Value = 0;
				progtot.Value = 0;
				butclose.Enabled = true;

				return;

			} 


      }
      /// <summary>
      /// Progress callback from ProduceMM; it runs on the UI thread during the blocking conversion
      /// and pumps messages itself.
      /// </summary>
      private void IntDllFeedback(string state,
			long cur,
			long total) {

			//
			// Update the total and cur progress bar based on what state it is in
			//

			if (prevstate == null) 
				prevstate = state;
			// On a state change, Maximum grows by one when the bar is already full, so the
			// increment never pushes Value past Maximum.
			if (prevstate != state) {
                if (progtot.Maximum == progtot.Value)
                    progtot.Maximum += 1;
				progtot.Value += 1;
			}
			prevstate = state;


			//
			// The DLL sometimes reports the values reporting advancement are -1 or 0
			// depending on which state we are in
			//
			if (cur == -1)
				cur = 0;
			// -1 values are replaced so the bar gets a usable range: cur becomes 0 and total
			// becomes 10.
			if (total == -1)
				total = 10; // some positive value

			labcur.Text = state;
			

			// Maximum is set before Value so a larger cur fits; both longs are cast to int.
			progcur.Maximum = (int) total;
			progcur.Value = (int) cur;
			
			Application.DoEvents();

				
		}

      private void button1_Click(object sender, EventArgs e) {
         Close();
         
      }

      private void butAutoMail_Click_1(object sender, EventArgs e) {
      
      }

		private void AutoMailWizard_Closing(object sender, CancelEventArgs e) {
			try {
                // Forces a garbage collection as the wizard closes; any exception from it is
                // ignored.
                GC.Collect();
			} catch {
			}
		}
	}
}
