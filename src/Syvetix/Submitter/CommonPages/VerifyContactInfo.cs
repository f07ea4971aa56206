/*
 * Shows the submission's contact name, phone, extension and email, and lets the user correct them
 * before continuing. Setup fills the boxes from the shared CommonSubmitterWizardState, then
 * overwrites them from the input XML file when that file holds contact data. An XmlException puts
 * the state values back. Leaving validates every field, gathering all messages in the red error
 * label, and writes the trimmed values back to the state whether or not they passed. Leaving is
 * allowed only when no message was produced.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Syvetix.WizardControl;

namespace Syvetix.Submitter.CommonPages
{
	/// <summary>
	/// Summary description for VerifyContactInfo.
	/// </summary>
	public class VerifyContactInfo : WizardPage
	{
		/// <summary>
		/// Assigned in WizSetupPage. WizLeavingPage and inputXml dereference it, so setup must run
		/// first.
		/// </summary>
		CommonSubmitterWizardState ws;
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
		private System.Windows.Forms.Label lbNextDir;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VerifyContactInfo()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerifyContactInfo));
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
            this.lbNextDir = new System.Windows.Forms.Label();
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
            this.label1.Location = new System.Drawing.Point(21, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 99);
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
            this.label4.Location = new System.Drawing.Point(24, 131);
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
            this.lbDesc.Text = resources.GetString("lbDesc.Text");
            // 
            // lbError
            // 
            this.lbError.ForeColor = System.Drawing.Color.Red;
            this.lbError.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lbError.Location = new System.Drawing.Point(24, 160);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(456, 40);
            this.lbError.TabIndex = 12;
            this.lbError.Text = "Error Text";
            // 
            // lbNextDir
            // 
            this.lbNextDir.Location = new System.Drawing.Point(24, 208);
            this.lbNextDir.Name = "lbNextDir";
            this.lbNextDir.Size = new System.Drawing.Size(456, 23);
            this.lbNextDir.TabIndex = 16;
            this.lbNextDir.Text = "Click Next to submit your electronic return.";
            // 
            // VerifyContactInfo
            // 
            this.Controls.Add(this.lbNextDir);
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
		}//Wizset	

		public override void WizSetupPage(NavigationDirection nd)
		{
			ws = (CommonSubmitterWizardState)this.State;

			// The label stays hidden until a failed WizLeavingPage shows it.
			lbError.Visible = false;

			//set up defaults in case there is a problem with the input xml
			this.tbEmail.Text = ws.ContactEmail;
			this.tbName.Text = ws.ContactName;
			this.tbPhone.Text = ws.ContactPhone;
			this.tbPhoneExt.Text = ws.ContactPhoneExt;

			// Runs after the state defaults, so contact data in the input XML wins over the state,
			// including values typed on an earlier visit. A missing attribute keeps the state value.
			try
			{
				loadContactInfo();
			}
			catch (XmlException)
			{
				// loadContactInfo may have changed some boxes before the parse error, so all four
				// are reset from the state.
				this.tbEmail.Text = ws.ContactEmail;
				this.tbName.Text = ws.ContactName;
				this.tbPhone.Text = ws.ContactPhone;
				this.tbPhoneExt.Text = ws.ContactPhoneExt;
			}

			// The prompt names the selected option's SubType.
			lbNextDir.Text = "Click 'Next' to submit your " + ws.SelectedEFileOption.SubType + " return.";
		}//SetupPage

		public override bool WizLeavingPage(NavigationDirection nd)
		{
			// Cleared so that messages from an earlier attempt do not pile up.
			this.lbError.Text = string.Empty;

			if (this.tbName.Text.Trim() == string.Empty)
				this.lbError.Text += "* The name is a required field." + "\r\n";

			// A 3-digit area code, optionally in parentheses, then 3 and 4 digits, each optionally
			// preceded by one space, dot or hyphen. "(555) 123-4567", "555.123.4567" and
			// "5551234567" match. A leading "+1" fails.
			Match phonematch = Regex.Match(this.tbPhone.Text.Trim(), @"^((\(\d{3}\))|\d{3})[ .-]?\d{3}[ .-]?\d{4}$");
			if (!phonematch.Success)
			{
				if (this.tbPhone.Text.Trim() == string.Empty)
					lbError.Text += "* The phone number is a required field.\r\n";
				else
					lbError.Text += "* Please specify a valid phone number.\r\n";
			}			

			// The extension may be empty or up to six letters and digits. Punctuation fails.
			phonematch = Regex.Match(this.tbPhoneExt.Text.Trim(), @"^[A-Za-z0-9]{0,6}$");
			if (!phonematch.Success)
				lbError.Text += "* Please specify a valid extension.\r\n";

			if (this.tbEmail.Text == null || this.tbEmail.Text.Trim() == string.Empty)
			{
				lbError.Text += "* The email address is a required field.\r\n";
			}
			else
			{
				// The trimmed address is written back to the box before checking.
				this.tbEmail.Text = this.tbEmail.Text == null ? string.Empty : this.tbEmail.Text.Trim();
				int atpos = this.tbEmail.Text.IndexOf("@");
				int dotpos = atpos > -1 ? this.tbEmail.Text.LastIndexOf(".") : -1;
				if (atpos < 1 || dotpos == -1 || dotpos - 1 <= atpos || dotpos == this.tbEmail.Text.Length - 1)			
				{
					lbError.Text += "* Please specify a valid email address.\r\n";
				}
			}//else

			lbError.Visible = lbError.Text.Trim() == string.Empty ? false : true;

			//store the customizations in the state variable
			ws.ContactName = tbName.Text.Trim();
			// The values are stored even when validation fails.
			ws.ContactPhone = tbPhone.Text.Trim();
			ws.ContactPhoneExt = tbPhoneExt.Text.Trim();
			ws.ContactEmail = tbEmail.Text.Trim();

			// True only when no error text was gathered.
			return !lbError.Visible;

		}//CheckDone

		/// <summary>
		/// Prefers the AtlasEFiling input path and otherwise falls back to FilingInfo.InputXML.
		/// </summary>
		private string inputXml
		{
			get
			{
				//atlas efiling
				if (ws.AtlasEFiling != null)
					return ws.AtlasEFiling.InputXml;
				else
					return ws.FilingInfo.InputXML;
			}
		}//inputXml
		
		private void loadContactInfo()
		{
			// With no file, the state defaults already in the boxes stay.
			if (!File.Exists(inputXml))
				return;

			System.Xml.XmlTextReader reader = new XmlTextReader(inputXml);
			// With no resolver, DTDs and external entities referenced by the file are not fetched.
			reader.XmlResolver = null;
			//parse input xml looking for relevant tax info
			try
			{
			while (reader.Read())
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					// The first element whose upper-cased name contains FORMSET supplies the
					// attributes. ?? keeps the current box value when an attribute is missing, and
					// the scan then stops.
					if (reader.Name.ToUpper().IndexOf("FORMSET") != -1)
					{
						//get data from other xml files
						this.tbName.Text = reader.GetAttribute("ContactName") ?? this.tbName.Text;
						this.tbPhone.Text = reader.GetAttribute("ContactPhone") ?? this.tbPhone.Text;
						tbPhoneExt.Text = reader.GetAttribute("ContactPhoneExt") ?? tbPhoneExt.Text;
						this.tbEmail.Text = reader.GetAttribute("ContactEmail") ?? this.tbEmail.Text;
						break;
					}//if
					else if (reader.Name == "Contact")
					{
						// Reads the children of a Contact element until its end tag. Each named
						// child replaces its box with the Value attribute, even when that
						// attribute is absent, unlike the FORMSET branch. The outer scan then
						// resumes, so a later Contact or FORMSET element can overwrite these
						// values.
						while (reader.Read())
						{
							if (reader.NodeType == XmlNodeType.Whitespace || reader.NodeType == XmlNodeType.Comment)
								continue;

							if (reader.Name == "Contact" && reader.NodeType == XmlNodeType.EndElement)
								break;
							
							if (reader.Name == "ContactName")
								tbName.Text = reader.GetAttribute("Value");
							
							if (reader.Name == "ContactPhone")
								tbPhone.Text = reader.GetAttribute("Value");
							
							if (reader.Name == "ContactPhoneExt")
								tbPhoneExt.Text = reader.GetAttribute("Value");
							
							if (reader.Name == "ContactEmail")
								tbEmail.Text = reader.GetAttribute("Value");
							
						}//while					
					}//else
				}//if
			}//while reader read
			}
			finally
			{
				// The reader is closed even when parsing throws an XmlException that WizSetupPage
				// catches.
				reader.Close();
			}
		}//loadContactInfo
	}
}
