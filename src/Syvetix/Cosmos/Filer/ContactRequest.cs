/*
 * Shows a fixed dialog that collects the submitter's company name, contact name, phone and email
 * before forms are sent. The constructor stores the action wording and a CompanyInfo object. On
 * Load the instruction text is built from that wording and the four boxes are filled from the
 * object. Continue checks the fields in order and stops at the first failure with a message,
 * focusing the offending box. Only when every check passes are the values written back into the
 * same CompanyInfo and the result set to OK. Cancel sets Cancel and leaves the object as it was.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Syvetix.Controls;

namespace Syvetix.Cosmos.Filer
{
	public class ContactRequest : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Panel pantop;
        private Syvetix.Controls.LabelGradient labWizard;
        private Syvetix.Controls.LabelGradient labAutoMail;
        private System.Windows.Forms.Panel panmain;
        private System.Windows.Forms.Label labinstr;
        private Syvetix.Controls.BorderPanel borderpan;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button butCont;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Verb placed into the instruction sentence: "AutoMail" yields "Before FormsLite may
        /// AutoMail your forms".
        /// </summary>
        private string action;
        private System.Windows.Forms.TextBox txtcompname;
        private System.Windows.Forms.TextBox txtcontactname;
        private System.Windows.Forms.TextBox txtphone;
        private System.Windows.Forms.TextBox txtemail;
        private System.Windows.Forms.Button bCancel;

        /// <summary>
        /// Caller's object, edited in place on a successful Continue, so the caller sees the new
        /// values without any copy being returned.
        /// </summary>
        private CompanyInfo ci;

        public ContactRequest(string action , CompanyInfo ci)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.action = action;
            this.ci = ci;


		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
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
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ContactRequest));
            this.pantop = new System.Windows.Forms.Panel();
            this.labWizard = new Syvetix.Controls.LabelGradient();
            this.labAutoMail = new Syvetix.Controls.LabelGradient();
            this.panmain = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtemail = new System.Windows.Forms.TextBox();
            this.txtphone = new System.Windows.Forms.TextBox();
            this.txtcontactname = new System.Windows.Forms.TextBox();
            this.txtcompname = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.butCont = new System.Windows.Forms.Button();
            this.labinstr = new System.Windows.Forms.Label();
            this.borderpan = new Syvetix.Controls.BorderPanel();
            this.bCancel = new System.Windows.Forms.Button();
            this.pantop.SuspendLayout();
            this.panmain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pantop
            // 
            this.pantop.Controls.Add(this.labWizard);
            this.pantop.Controls.Add(this.labAutoMail);
            this.pantop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pantop.Location = new System.Drawing.Point(0, 0);
            this.pantop.Name = "pantop";
            this.pantop.Size = new System.Drawing.Size(506, 56);
            this.pantop.TabIndex = 5;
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
            this.labWizard.TabIndex = 1111111;
            this.labWizard.Text = "Request";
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
            this.labAutoMail.TabIndex = 1111111;
            this.labAutoMail.Text = "Information";
            this.labAutoMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panmain
            // 
            this.panmain.Controls.Add(this.bCancel);
            this.panmain.Controls.Add(this.pictureBox1);
            this.panmain.Controls.Add(this.txtemail);
            this.panmain.Controls.Add(this.txtphone);
            this.panmain.Controls.Add(this.txtcontactname);
            this.panmain.Controls.Add(this.txtcompname);
            this.panmain.Controls.Add(this.label5);
            this.panmain.Controls.Add(this.label4);
            this.panmain.Controls.Add(this.label3);
            this.panmain.Controls.Add(this.label1);
            this.panmain.Controls.Add(this.butCont);
            this.panmain.Controls.Add(this.labinstr);
            this.panmain.Controls.Add(this.borderpan);
            this.panmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panmain.Location = new System.Drawing.Point(0, 0);
            this.panmain.Name = "panmain";
            this.panmain.Size = new System.Drawing.Size(506, 327);
            this.panmain.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(24, 176);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 112);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // txtemail
            // 
            this.txtemail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtemail.Location = new System.Drawing.Point(320, 248);
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new System.Drawing.Size(168, 20);
            this.txtemail.TabIndex = 4;
            this.txtemail.Text = "";
            // 
            // txtphone
            // 
            this.txtphone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtphone.Location = new System.Drawing.Point(320, 224);
            this.txtphone.Name = "txtphone";
            this.txtphone.Size = new System.Drawing.Size(168, 20);
            this.txtphone.TabIndex = 3;
            this.txtphone.Text = "";
            // 
            // txtcontactname
            // 
            this.txtcontactname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcontactname.Location = new System.Drawing.Point(320, 200);
            this.txtcontactname.Name = "txtcontactname";
            this.txtcontactname.Size = new System.Drawing.Size(168, 20);
            this.txtcontactname.TabIndex = 2;
            this.txtcontactname.Text = "";
            // 
            // txtcompname
            // 
            this.txtcompname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcompname.Location = new System.Drawing.Point(320, 176);
            this.txtcompname.Name = "txtcompname";
            this.txtcompname.Size = new System.Drawing.Size(168, 20);
            this.txtcompname.TabIndex = 1;
            this.txtcompname.Text = "";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(165, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 23);
            this.label5.TabIndex = 71111;
            this.label5.Text = "Contact Name:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(169, 224);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 23);
            this.label4.TabIndex = 1111;
            this.label4.Text = "Contact Phone Number:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(167, 248);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 23);
            this.label3.TabIndex = 1111;
            this.label3.Text = "Contact Email:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(172, 176);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 23);
            this.label1.TabIndex = 1111;
            this.label1.Text = "Submitter\'s Company Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // butCont
            // 
            this.butCont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCont.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.butCont.ForeColor = System.Drawing.Color.Black;
            this.butCont.Location = new System.Drawing.Point(328, 288);
            this.butCont.Name = "butCont";
            this.butCont.TabIndex = 5;
            this.butCont.Text = "Continue";
            this.butCont.Click += new System.EventHandler(this.butCont_Click);
            // 
            // labinstr
            // 
            this.labinstr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.labinstr.BackColor = System.Drawing.Color.White;
            this.labinstr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labinstr.Location = new System.Drawing.Point(16, 72);
            this.labinstr.Name = "labinstr";
            this.labinstr.Size = new System.Drawing.Size(472, 100);
            this.labinstr.TabIndex = 11111;
            this.labinstr.Text = "FormsLite was not able to determine all necessary information about yourself and" +
                " your company.  Before FormsLite may AutoMail your forms, the requested informati" +
                "on must be completed in full.  ";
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
            this.borderpan.Location = new System.Drawing.Point(0, 56);
            this.borderpan.Name = "borderpan";
            this.borderpan.Size = new System.Drawing.Size(506, 271);
            this.borderpan.TabIndex = 0;
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.bCancel.ForeColor = System.Drawing.Color.Black;
            this.bCancel.Location = new System.Drawing.Point(408, 288);
            this.bCancel.Name = "bCancel";
            this.bCancel.TabIndex = 71112;
            this.bCancel.Text = "Cancel";
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // ContactRequest
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(506, 327);
            this.ControlBox = false;
            this.Controls.Add(this.pantop);
            this.Controls.Add(this.panmain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ContactRequest";
            this.Text = "FormsLite Request for Information";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ContactRequest_Closing);
            this.Load += new System.EventHandler(this.ContactRequest_Load);
            this.pantop.ResumeLayout(false);
            this.panmain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void ContactRequest_Load(object sender, System.EventArgs e)
		{
            // Replaces the designer's instruction text. The four boxes read ci here, so ci must
            // not be null when the form loads.
            labinstr.Text = "Before FormsLite may " + action + " your forms, please review the contact information below and make any necessary changes.  This information is required in order to resolve any problems that may occur with your submission.  Once you have entered the contact information, please click Continue.";
            txtcompname.Text = this.ci.companyname;
            txtcontactname.Text = this.ci.contactname;
            txtemail.Text = this.ci.contactemail;
            txtphone.Text = this.ci.contactphone;
		}

        private void butCont_Click(object sender, System.EventArgs e)
        {
            if (txtcompname.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter in the main company name for these forms.", "Incomplete Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtcompname.Focus();
                return;
            }
            if (txtcontactname.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter in the contact person's name (usually this will be your name).", "Incomplete Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtcontactname.Focus();
                return;
            }
            // Trimmed text is split on single spaces: "Ann Lee" gives two parts and passes, while
            // "Ann" gives one and is rejected.
            if (txtcontactname.Text.Trim().Split(' ').Length < 2)
            {
                MessageBox.Show("Please enter in the contact person's name, including both a first and last name.", "Incomplete Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtcontactname.Focus();
                return;
            }
            if (txtphone.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter in the contact's phone number (usually this will be your phone number).", "Incomplete Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtphone.Focus();
                return;
            }
            // Requires a three-digit area code, either "(888)" with an optional space or "888"
            // with an optional '-', '.' or space. Then come three digits, an optional separator
            // and four digits. A lowercase 'x' with 1 to 5 digits may follow as an extension.
            // "888-555-1212 x123" and "(888)555-1212" pass; "555-1212" and "...X123" fail.
            Match m = Regex.Match(txtphone.Text.Trim(), @"^((\(\d{3}\) ?)|(\d{3}[-. ]?))\d{3}[-. ]?\d{4}[\s]*([x]\d{1,5})?$", RegexOptions.Singleline);
            if(!m.Success)
            {
                MessageBox.Show("Please enter in the a valid phone number for the contact person.  If an extension is needed, precede the extension with an 'x'.  For example, 888-555-1212 x123.", "Incomplete Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtphone.Focus();
                txtphone.SelectAll();
                return;
            }
            if (txtemail.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter in the contact's email address (usually this will be your email address).", "Incomplete Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtemail.Focus();
                return;
            }
            m = Regex.Match(txtemail.Text.Trim(), @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$", RegexOptions.Singleline);
            if (!m.Success)
            {
                MessageBox.Show("Please enter in properly formatted email address for the contact person.", "Incomplete Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtemail.Focus();
                txtemail.SelectAll();
                return;
            }
            // Checks ran on trimmed text, but the raw box text is stored, so any leading or
            // trailing spaces are kept in ci.
            ci.companyname = txtcompname.Text;
            ci.contactemail = txtemail.Text;
            ci.contactname = txtcontactname.Text;
            ci.contactphone = txtphone.Text;
            // Result is set before Close so a ShowDialog caller can tell OK from Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Nothing is set on e, so closing is never blocked here.
        /// </summary>
        private void ContactRequest_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void bCancel_Click(object sender, System.EventArgs e)
        {
            // ci is left untouched, so any edits typed into the boxes are discarded.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


	}
}
