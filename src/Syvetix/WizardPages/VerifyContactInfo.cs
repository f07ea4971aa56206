/*
 * Wizard page that shows the filing contact's name, phone, extension and email for correction,
 * then writes them back to the shared wizard state once they pass validation. On setup, the text
 * boxes are loaded from the state's ContactInfo and, when a new InputXML path appears, from the
 * first FormSet element in that file. On leaving, every field is checked and all error messages
 * are collected in the red label. The state is updated only if no errors were found.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;

using Syvetix.GALVADOR;

namespace Syvetix.WizardPages
{
	public class VerifyContactInfo : Syvetix.WizardControl.WizardPage
	{
		private Syvetix.StandAloneFiler.InternetSubmitterWizardState ws;
		private System.Windows.Forms.TextBox tbPhone;
		private System.Windows.Forms.TextBox tbPhoneExt;
		private System.Windows.Forms.TextBox tbEmail;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lbDesc;
		private System.Windows.Forms.Label lbError;
		/// <summary>
		/// Path of the last InputXML file read, so revisiting the page with the same path keeps the
		/// state values instead of rereading the file.
		/// </summary>
		private string loadedInputXML = null;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VerifyContactInfo()
		{
			InitializeComponent();

            // Replaces the designer placeholder text with the description shown above the fields.
            lbDesc.Text = "Please review the contact information below and make any necessary corrections.  The contact person is responsible for the accuracy of the electronic submission and should be able to resolve any issues which may arise with the submission.";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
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
		private void InitializeComponent()
		{
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.tbPhoneExt = new System.Windows.Forms.TextBox();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbDesc = new System.Windows.Forms.Label();
            this.lbError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbPhone
            // 
            this.tbPhone.Location = new System.Drawing.Point(72, 96);
            this.tbPhone.MaxLength = 14;
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(100, 20);
            this.tbPhone.TabIndex = 5;
            // 
            // tbPhoneExt
            // 
            this.tbPhoneExt.Location = new System.Drawing.Point(208, 96);
            this.tbPhoneExt.MaxLength = 6;
            this.tbPhoneExt.Name = "tbPhoneExt";
            this.tbPhoneExt.Size = new System.Drawing.Size(72, 20);
            this.tbPhoneExt.TabIndex = 10;
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new System.Drawing.Point(72, 128);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(208, 20);
            this.tbEmail.TabIndex = 15;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(72, 64);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(208, 20);
            this.tbName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Phone";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(178, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Ext";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Email";
            // 
            // lbDesc
            // 
            this.lbDesc.Location = new System.Drawing.Point(8, 8);
            this.lbDesc.Name = "lbDesc";
            this.lbDesc.Size = new System.Drawing.Size(488, 40);
            this.lbDesc.TabIndex = 11;
            this.lbDesc.Text = "label5";
            // 
            // lbError
            // 
            this.lbError.ForeColor = System.Drawing.Color.Red;
            this.lbError.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lbError.Location = new System.Drawing.Point(24, 160);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(472, 56);
            this.lbError.TabIndex = 12;
            this.lbError.Text = "Error Text";
            // 
            // VerifyContactInfo
            // 
            this.AutoSize = true;
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.lbDesc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.tbPhoneExt);
            this.Controls.Add(this.tbPhone);
            this.Name = "VerifyContactInfo";
            this.Size = new System.Drawing.Size(500, 375);
            this.StateName = "InternetSubmitterWizardState";
            this.WizDescription = "Is the contact information below correct?";
            this.WizTitle = "Verify Contact Information";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public override string WizGetHelp()
		{
			return "VerifyContactInfo";
		}

		public override void WizSetupPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			// get a reference to the Wizard's State object
            ws = (Syvetix.StandAloneFiler.InternetSubmitterWizardState)this.State;

			lbError.Visible = false;
            tbEmail.Text = ws.FilingInfo.ContactInfo.Email;
            tbName.Text = ws.FilingInfo.ContactInfo.Name;
            tbPhone.Text = ws.FilingInfo.ContactInfo.Phone;
            tbPhoneExt.Text = ws.FilingInfo.ContactInfo.PhoneExt;
            // This runs after the state values are copied in. The first time a given InputXML is seen,
            // its FormSet attributes replace them; an absent attribute keeps the state value.
            if (ws.FilingInfo.InputXML != loadedInputXML)
            {
                loadedInputXML = ws.FilingInfo.InputXML;
                loadContactInfo();
            }
		}

	
		/// <summary>
		/// This method is called by the WizardControl before the Next button action is processed.  If this
		/// method returns False, the Next action is canceled.
		/// </summary>
		/// <returns>Return True to continue.  Return False to cancel.</returns>
		public override bool WizLeavingPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			// Perform any necessary validation when moving to the following wizard page
			
			lbError.Text = string.Empty;
			
			// Messages are appended rather than returned early, so the user sees every problem in
			// one pass.
			if (this.tbName.Text.Trim() == string.Empty) 
			{
				lbError.Text += "* The name is a required field.\r\n";
			}
			
			// Accepts a three-digit area code, optionally in parentheses, then three and four
			// digits, with each group optionally separated by a space, dot or hyphen. "(123)
			// 456-7890", "123.456.7890" and "1234567890" pass, while "123-45-67890" fails.
			Match m = Regex.Match(this.tbPhone.Text.Trim(), @"^((\(\d{3}\))|\d{3})[ \.-]?\d{3}[ \.-]?\d{4}$");
			if (!m.Success) 
			{
				if (this.tbPhone.Text.Trim() == string.Empty) 
				{
					lbError.Text += "* The phone number is a required field.\r\n";
				}
				else 
				{
					lbError.Text += "* Please specify a valid phone number.\r\n";
				}
			}
			
			// Allows zero to six letters or digits, so an empty extension passes and "12-3" does
			// not.
			m = Regex.Match(this.tbPhoneExt.Text.Trim(), @"^[A-Za-z0-9]{0,6}$");
			if (!m.Success) 
			{
				lbError.Text += "* Please specify a valid extension.\r\n";
			}
			
			if (this.tbEmail.Text == null || this.tbEmail.Text.Trim() == string.Empty) 
			{
				lbError.Text += "* The email address is a required field.\r\n";
			} 
			else 
			{
				// Writes the trimmed address back into the box, so the checks below and the value
				// saved later both use it.
				this.tbEmail.Text= (tbEmail.Text == null ? string.Empty : this.tbEmail.Text.Trim());
				int indexAt = this.tbEmail.Text.IndexOf("@");
				int indexDot = (indexAt > -1 ? this.tbEmail.Text.LastIndexOf(".") : -1);
				if (indexAt < 1 || indexDot == -1 || indexAt + 1 >= indexDot || indexDot == this.tbEmail.Text.Length - 1) 
				{
					lbError.Text += "* Please specify a valid email address.\r\n";
				}
			}
			
			// The label doubles as the error flag: visible means at least one message, which
			// blocks navigation.
			lbError.Visible = (lbError.Text.Trim() != string.Empty);
			if (!lbError.Visible) 
			{
				// store the name, phone, and email address
                ws.FilingInfo.ContactInfo.Name = this.tbName.Text.Trim();
                ws.FilingInfo.ContactInfo.Phone = this.tbPhone.Text.Trim();
                ws.FilingInfo.ContactInfo.PhoneExt = this.tbPhoneExt.Text.Trim();
                ws.FilingInfo.ContactInfo.Email = this.tbEmail.Text.Trim();
			}
			
			return !lbError.Visible;
		}

        private void loadContactInfo()
        {
            // A missing file leaves the text boxes as they are.
            if (File.Exists(ws.FilingInfo.InputXML))
            {
                XmlTextReader xmlrdr = new XmlTextReader(ws.FilingInfo.InputXML);
                // External resources referenced by the document are not resolved.
                xmlrdr.XmlResolver = null;
                {
                    while (xmlrdr.Read())
                    {
                        if (xmlrdr.NodeType == XmlNodeType.Element)
                        {
                            // Any element whose name contains FORMSET, in any letter case,
                            // matches, and the loop stops at the first one.
                            if (xmlrdr.Name.ToUpper().IndexOf("FORMSET") != -1)
                            {
                                this.tbName.Text = xmlrdr.GetAttribute("ContactName") ?? this.tbName.Text;
                                this.tbPhone.Text = xmlrdr.GetAttribute("ContactPhone") ?? this.tbPhone.Text;
                                this.tbPhoneExt.Text = xmlrdr.GetAttribute("ContactPhoneExt") ?? this.tbPhoneExt.Text;
                                this.tbEmail.Text = xmlrdr.GetAttribute("ContactEmail") ?? this.tbEmail.Text;
                                break;
                            }

                        }
                    }
                    xmlrdr.Close();
                }
            }
        }
        
	} // end VerifyContactInfo class
} // end Syvetix.WizardPages namespace
