/*
 * Shows an E-File dialog whose instruction text has the form type inserted. When the user confirms
 * contact details in a ContactRequest dialog, it calls the supplied filing delegate and passes it
 * the dialog itself. The delegate drives progress through the public bar, label and timer
 * properties, while a 500 ms timer on the UI thread can animate the current bar. When manual
 * instructions are supplied, a link sits in the progress panel's place and opens a
 * ManualInternetWizard. Success fills both bars; a failure shows the exception message and resets
 * them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syvetix.Controls;

namespace Syvetix.Cosmos.Filer
{
	/// <summary>
	/// This dialog shows the E-File instructions, confirms contact details and runs the filing
	/// delegate. It can also offer manual filing instructions.
	/// </summary>
	public class eFileWizard : System.Windows.Forms.Form
	{		
		/// <summary>
		/// Called once per confirmed E-File click, with this form as its argument; any exception it
		/// throws is shown in an error box.
		/// </summary>
		private EFileDelegate efd;
		private string formtype;
		private IFiler ifiler;

		private LabelGradient labWizard;
		private LabelGradient labAutoMail;
		private System.Windows.Forms.Panel pantop;
		private System.Windows.Forms.Splitter splithor;
		private System.Windows.Forms.Panel panmain;
		private System.Windows.Forms.Label labinstr;
		private System.Windows.Forms.Label labtot;
		private System.Windows.Forms.Button butclose;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button bEFile;
		private System.Windows.Forms.Label labcur;
		private System.Windows.Forms.ProgressBar progcur;
		private System.Windows.Forms.ProgressBar progtot;
		private BorderPanel borderpan;
		private System.Windows.Forms.Panel pProgress;
		private System.Windows.Forms.LinkLabel lkManual;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Returns the CompanyInfo given to the constructor, which is also the object handed to
		/// ContactRequest; it may be null.
		/// </summary>
		public CompanyInfo ContactInfo
		{
			get
			{
				return ci;
			}
		}

		public System.Windows.Forms.ProgressBar TotalProgress
		{
			get
			{
				return this.progtot;					
			}
		}

		public System.Windows.Forms.ProgressBar CurrentProgress
		{
			get
			{
				return this.progcur;					
			}			
		}

		public System.Windows.Forms.Label CurrentLabel
		{
			get
			{
				return this.labcur;					
			}			
		}

		/// <summary>
		/// Nothing in this class starts this timer. Once started, it steps the current bar every
		/// 500 ms until bEFile_Click stops it.
		/// </summary>
		public System.Timers.Timer ProgressLoop
		{
			get
			{
				return this.progt;
			}
		}

		private global::IFiler.com.syvetix.www.MagNETService ws = new global::IFiler.com.syvetix.www.MagNETService();
		private ManualInstructions manualInstr = null;

		private System.Timers.Timer progt = new System.Timers.Timer();
		private CompanyInfo ci = null;
		private String wizardText = null;
		/// <summary>
		/// Last state text seen by IntDllFeedback; it stays null until the first call.
		/// </summary>
		private String prevstate = null;
	
		public eFileWizard(String formtype, 
			EFileDelegate efd, 
			IFiler ifiler, 
			CompanyInfo ci, 
			ManualInstructions mi)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			this.ci = ci;

			this.formtype = formtype;
			this.efd = efd;
			this.ifiler = ifiler;
			// The {0} placeholder receives formtype through String.Format, so any literal brace
			// added to this text must be doubled.
			this.wizardText = "You have selected to electronically file your Federal {0} return using the built-in E-File" + 
				" functionality of FormsLite.  To quickly and easily file your returns electronically, you can click the" + 
				" E-File button below." + 
				"\r\n\r\n" +
				"Please note, once you've E-Filed your returns, you may not E-File the same return again.  Therefore, before" + 
				" clicking the E-File button, please ensure the accuracy of the totals calculated by FormsLite." + 
				"\r\n\r\n" +
				"These totals can be viewed by clicking the 'View Totals' link below the Syvetix logo at the top of" + 
				" the FormsLite Home page." +
				"\r\n\r\n" +				
				"Once you are satisfied these totals are correct, click the E-File button below.";

			// Replace token with form type.
			this.labinstr.Text = String.Format(this.wizardText, formtype);

			// Set up progress bar loop
			this.progt.Elapsed += new System.Timers.ElapsedEventHandler(this.ProgTEventHandler);
			this.progt.AutoReset = true;
			this.progt.Interval = 500;
			// Raises Elapsed on the form's UI thread, so ProgTEventHandler can change progcur
			// without marshalling.
			this.progt.SynchronizingObject = this;

			if (mi != null)
			{
				manualInstr = mi;
				this.lkManual.Links.Clear();
				// The link area starts at the word "here" and covers its four characters, so the
				// label text must keep that word.
				this.lkManual.Links.Add(this.lkManual.Text.IndexOf("here"), 4);
				// The manual link takes the progress panel's place; both are 352x96, and only one
				// is shown at a time.
				this.lkManual.Location = this.pProgress.Location;
				this.lkManual.Visible = true;
				this.pProgress.Visible = false;
				this.lkManual.BringToFront();
			}

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		void butClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ProgTEventHandler(Object obj, System.Timers.ElapsedEventArgs ea)
		{		
			// Steps by 3 and wraps to 0 as an endless animation. With a maximum of 100 the values
			// run 0, 3, …, 96, 99, then back to 0, one step every 500 ms.
			if (progcur.Value < progcur.Maximum - 3)
			{
				progcur.Value = progcur.Value + 3;
			}
			else
			{
				progcur.Value = 0;
			}

			progcur.Refresh();
			// Processes pending window messages so the refreshed bar is painted right away.
			Application.DoEvents();
		}


		/// <summary>
		/// Total progress moves one step each time the state text changes. The first call only
		/// records the state. A value of -1 for cur or total is treated as unknown and replaced by
		/// 0 and 10.
		/// </summary>
		private void IntDllFeedback(String state, long cur, long total)
		{
			if (prevstate == null)
			{
				prevstate = state;
			}
			
			if (prevstate != state)
			{
				// progtot keeps its default Maximum of 100, so more than 100 state changes in one
				// run would push Value past its range and throw.
				this.progtot.Value += 1;
				prevstate = state;
			}

			if (cur == -1)
			{
				cur = 0;
			}
			if (total == -1)
			{
				total = 10;
			}

			this.labcur.Text = state;
			this.progcur.Value = (int) cur;
			this.progcur.Maximum = (int) total;

			Application.DoEvents();
		}
		
		#region Generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(eFileWizard));
			this.labWizard = new Syvetix.Controls.LabelGradient();
			this.labAutoMail = new Syvetix.Controls.LabelGradient();
			this.pantop = new System.Windows.Forms.Panel();
			this.splithor = new System.Windows.Forms.Splitter();
			this.panmain = new System.Windows.Forms.Panel();
			this.lkManual = new System.Windows.Forms.LinkLabel();
			this.pProgress = new System.Windows.Forms.Panel();
			this.labcur = new System.Windows.Forms.Label();
			this.progcur = new System.Windows.Forms.ProgressBar();
			this.progtot = new System.Windows.Forms.ProgressBar();
			this.labtot = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.bEFile = new System.Windows.Forms.Button();
			this.butclose = new System.Windows.Forms.Button();
			this.labinstr = new System.Windows.Forms.Label();
			this.borderpan = new Syvetix.Controls.BorderPanel();
			this.pantop.SuspendLayout();
			this.panmain.SuspendLayout();
			this.pProgress.SuspendLayout();
			this.SuspendLayout();
			// 
			// labWizard
			// 
			this.labWizard.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.labWizard.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, (Byte)(0));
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
			this.labAutoMail.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.labAutoMail.GradientColorTwo = System.Drawing.Color.FromArgb(((System.Byte)(116)), ((System.Byte)(165)), ((System.Byte)(206)));
			this.labAutoMail.Location = new System.Drawing.Point(0, 0);
			this.labAutoMail.Name = "labAutoMail";
			this.labAutoMail.Size = new System.Drawing.Size(294, 56);
			this.labAutoMail.TabIndex = 1;
			this.labAutoMail.Text = "E-File";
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
			this.panmain.Controls.Add(this.lkManual);
			this.panmain.Controls.Add(this.pProgress);
			this.panmain.Controls.Add(this.pictureBox1);
			this.panmain.Controls.Add(this.bEFile);
			this.panmain.Controls.Add(this.butclose);
			this.panmain.Controls.Add(this.labinstr);
			this.panmain.Controls.Add(this.borderpan);
			this.panmain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panmain.Location = new System.Drawing.Point(0, 59);
			this.panmain.Name = "panmain";
			this.panmain.Size = new System.Drawing.Size(586, 388);
			this.panmain.TabIndex = 4;
			// 
			// lkManual
			// 
			this.lkManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lkManual.Location = new System.Drawing.Point(216, 136);
			this.lkManual.Name = "lkManual";
			this.lkManual.Size = new System.Drawing.Size(352, 96);
			this.lkManual.TabIndex = 15;
			this.lkManual.TabStop = true;
			this.lkManual.Text = "Alternatively, you may manually file your electronic file.  For instructions on filing " + 
				"manually, please click here.";
			this.lkManual.Visible = false;
			this.lkManual.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkManual_LinkClicked);
			// 
			// pProgress
			// 
			this.pProgress.Controls.Add(this.labcur);
			this.pProgress.Controls.Add(this.progcur);
			this.pProgress.Controls.Add(this.progtot);
			this.pProgress.Controls.Add(this.labtot);
			this.pProgress.Location = new System.Drawing.Point(216, 232);
			this.pProgress.Name = "pProgress";
			this.pProgress.Size = new System.Drawing.Size(352, 96);
			this.pProgress.TabIndex = 14;
			this.pProgress.Visible = false;
			// 
			// labcur
			// 
			this.labcur.Enabled = false;
			this.labcur.Location = new System.Drawing.Point(8, 8);
			this.labcur.Name = "labcur";
			this.labcur.Size = new System.Drawing.Size(328, 16);
			this.labcur.TabIndex = 10;
			this.labcur.Text = "Current Progress:";
			this.labcur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// progcur
			// 
			this.progcur.Location = new System.Drawing.Point(8, 24);
			this.progcur.Name = "progcur";
			this.progcur.Size = new System.Drawing.Size(340, 16);
			this.progcur.TabIndex = 11;
			// 
			// progtot
			// 
			this.progtot.Location = new System.Drawing.Point(8, 72);
			this.progtot.Name = "progtot";
			this.progtot.Size = new System.Drawing.Size(340, 16);
			this.progtot.TabIndex = 12;
			// 
			// labtot
			// 
			this.labtot.Location = new System.Drawing.Point(8, 56);
			this.labtot.Name = "labtot";
			this.labtot.Size = new System.Drawing.Size(328, 16);
			this.labtot.TabIndex = 6;
			this.labtot.Text = "Total Progress:";
			this.labtot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.DarkGray;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(24, 216);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(150, 150);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 8;
			this.pictureBox1.TabStop = false;
			// 
			// bEFile
			// 
			this.bEFile.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.bEFile.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.bEFile.ForeColor = System.Drawing.Color.Black;
			this.bEFile.Location = new System.Drawing.Point(400, 344);
			this.bEFile.Name = "bEFile";
			this.bEFile.TabIndex = 3;
			this.bEFile.Text = "E-File";
			this.bEFile.Click += new System.EventHandler(this.bEFile_Click);
			// 
			// butclose
			// 
			this.butclose.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.butclose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.butclose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butclose.ForeColor = System.Drawing.Color.Black;
			this.butclose.Location = new System.Drawing.Point(488, 344);
			this.butclose.Name = "butclose";
			this.butclose.TabIndex = 2;
			this.butclose.Text = "Close";
			this.butclose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// labinstr
			// 
			this.labinstr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labinstr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labinstr.Location = new System.Drawing.Point(24, 24);
			this.labinstr.Name = "labinstr";
			this.labinstr.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labinstr.Size = new System.Drawing.Size(544, 192);
			this.labinstr.TabIndex = 1;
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
			this.borderpan.Size = new System.Drawing.Size(584, 384);
			this.borderpan.TabIndex = 13;
			// 
			// eFileWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(586, 447);
			this.Controls.Add(this.panmain);
			this.Controls.Add(this.splithor);
			this.Controls.Add(this.pantop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "eFileWizard";
			this.ShowInTaskbar = false;
			this.Text = "Syvetix E-File Wizard";
			this.pantop.ResumeLayout(false);
			this.panmain.ResumeLayout(false);
			this.pProgress.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void bEFile_Click(object sender, System.EventArgs e)
		{
			ContactRequest c = new ContactRequest("E-File",this.ci);
			
			// Nothing changes unless the contact details are confirmed with OK.
			if (c.ShowDialog() != DialogResult.OK)
				return;
			
			// Both buttons are disabled before the delegate runs, so neither can be clicked again
			// while filing is in progress.
			this.pProgress.Visible = true;
			this.butclose.Enabled = false;
			this.bEFile.Enabled = false;
			bool filed = false;
				
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// The delegate receives this dialog so it can drive the progress bars, label and
				// timer through the public properties.
				this.efd(this);
				// Reached only when the delegate returns without throwing.
				filed = true;
			}
			catch (Exception up)
			{
				String message = up.Message;
				System.Windows.Forms.MessageBox.Show(message,
					"Error", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				// After a failure both bars go back to 0, while labcur keeps the last state text
				// it was given.
				progcur.Value = 0;
				progtot.Value = 0;
			}
			finally
			{
				// This runs after both success and failure. Close is enabled again, but E-File
				// stays disabled, so this dialog cannot file the same return twice.
				this.butclose.Enabled = true;
				progt.Stop();
				if (filed)
				{
					this.labcur.Text = "Complete";
					// Runs only on success: both bars are set to their maxima, whatever values the
					// delegate left them at.
					progcur.Value = progcur.Maximum;

					progtot.Value = progtot.Maximum;
				}
				// ProgressLoop returns progt itself, and stopping a timer that is already stopped
				// has no effect.
				this.ProgressLoop.Stop();
					
				this.Cursor = Cursors.Default;
			}

		}

		private void lkManual_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// manualInstr is non-null here, because the link becomes visible only in the
			// constructor branch where mi was supplied.
			ManualInternetWizard miw = new ManualInternetWizard(this.manualInstr);
			// The wizard closes only when the manual instructions end with OK.
			if (miw.ShowDialog() == DialogResult.OK)
			{
				this.Close();
			}
		}

		/// <summary>
		/// Public so the filing delegate, which receives this form, can reveal the bars.
		/// bEFile_Click shows the panel but leaves the link on top, since the constructor brought
		/// the link to the front; this method moves the panel above it.
		/// </summary>
		public void DisplayProgressBars()
		{
			this.pProgress.BringToFront();
			// The link shares the progress panel's location, so it is hidden before the bars are
			// shown.
			this.lkManual.Visible = false;
			this.pProgress.Visible = true;

			Application.DoEvents();
		}
	}
}
