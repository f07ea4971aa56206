/*
 * Shows the e-file status of the current filing as a wizard page. WizSetupPage asks
 * GSSubmitterUtils.PeldaRel for the status row of the filing's EFileID. The row comes back as two
 * parallel arrays of column names and values, which are turned into a dictionary, and named
 * columns are copied into labels. If the call reports failure or any step throws, only a message
 * pointing to the confirmation emails and support is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;

namespace Syvetix.Submitter.CommonPages
{
    /// <summary>
    /// Informative screen telling companies how/if/whose their
    /// submission has been received.
    /// </summary>
    public class Status : WizardPage
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label labSubmitted;
        private Label label1;
        private Label labStatus;
        private Label labAckID;
        private Label labEFileID;
        private Label labAcknowledged;
        private RichTextBox richErrors;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label labWhat;


        public Status()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Key the wizard uses to find the help for this page.
        /// </summary>
        public override string WizGetHelp()
        {
            return "AutoEFileStatus";
        }
        
        /// <summary>
        /// Retrieves the status of the submission and displays it.
        /// </summary>
        /// <param name="nd"></param>
        public override void WizSetupPage(NavigationDirection nd)
        {
            base.WizSetupPage(nd);

            try
            {
                // This page offers the standard buttons plus Finish.
                DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
                CommonSubmitterWizardState ws = (CommonSubmitterWizardState)State;

                string[] columnNames, columnValues;

                // On false the detail panel stays hidden, because the designer sets it invisible,
                // and only the message line is shown.
                if (!GSSubmitterUtils.PeldaRel.GetGenericEFileStatus(out columnNames, out columnValues, ws.FilingInfo.EFileID))
                {
                    labWhat.Text = "Please refer to your confirmation emails or contact " +
                        GeneralProperties.GlobalThemeInfo.SupportName + " for status on your filing.";
                    return;
                }

                panel1.Visible = true;
                Dictionary<string, string> d = new Dictionary<string, string>();

                // Names and values are paired by index, and a repeated column name keeps its last
                // value.
                for (int i = 0; i < columnNames.Length; ++i)
                {
                    d[columnNames[i]] = columnValues[i];
                }

                // A column absent from the row throws KeyNotFoundException, and the catch below
                // turns it into the fallback message; by then the panel is already visible.
                labWhat.Text = string.Format(
                    "Status for {0} submission for '{1}' made at {2} EST.",
                     ws.FilingInfo.SubType, d["CompanyName"].ToString(), 
                     d["TransmittedTime"].ToString());
                labStatus.Text = d["Status"];
                labEFileID.Text = d["EFileID"];
                labSubmitted.Text = d["TransmittedTime"] + " EST";
                labAcknowledged.Text = d["AcknowledgedTime"];
                // An empty acknowledgement time means the filing is not yet acknowledged, so ""
                // shows "Pending Acknowledgement". A time gets the same EST suffix as the
                // submission time.
                if (labAcknowledged.Text.Length > 0)
                {
                    labAcknowledged.Text += " EST";
                }
                else
                {
                    labAcknowledged.Text = "Pending Acknowledgement";
                }
                labAckID.Text = d["GTXKey"];
                labStatus.Text = d["Status"];
                // Removes every "Acknowledged " in the text, so "Acknowledged Accepted" shows as
                // "Accepted".
                labStatus.Text = labStatus.Text.Replace("Acknowledged ", "");
                string errorString = d["ErrorString"];
                richErrors.Text = errorString;
                // The error box is shown only when there is error text, and the status turns red
                // in the same case.
                richErrors.Visible = richErrors.Text.Length > 0;
                labStatus.ForeColor = richErrors.Text.Length > 0 ? System.Drawing.Color.Red : System.Drawing.Color.Black;
            }
            catch (Exception e)
            {
                // Exceptions are logged and do not reach the wizard, so the page still opens with
                // the fallback text.
                Logger.WriteToLog(e, "Error getting 94x status.");
                labWhat.Text = "Please refer to your confirmation emails or contact " +
                     GeneralProperties.GlobalThemeInfo.SupportName + " for status on your filing.";
            }
        }
        #region Winforms Designer Clutter
        //<summary>
        //Required method for Designer support - do not modify
        //the contents of this method with the code editor.
        //</summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labSubmitted = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labStatus = new System.Windows.Forms.Label();
            this.labAckID = new System.Windows.Forms.Label();
            this.labEFileID = new System.Windows.Forms.Label();
            this.labAcknowledged = new System.Windows.Forms.Label();
            this.richErrors = new System.Windows.Forms.RichTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labWhat = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labSubmitted);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labStatus);
            this.panel1.Controls.Add(this.labAckID);
            this.panel1.Controls.Add(this.labEFileID);
            this.panel1.Controls.Add(this.labAcknowledged);
            this.panel1.Controls.Add(this.richErrors);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(22, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 288);
            this.panel1.TabIndex = 14;
            this.panel1.Visible = false;
            // 
            // labSubmitted
            // 
            this.labSubmitted.Location = new System.Drawing.Point(136, 28);
            this.labSubmitted.Name = "labSubmitted";
            this.labSubmitted.Size = new System.Drawing.Size(280, 22);
            this.labSubmitted.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 12;
            this.label1.Text = "Submitted:";
            // 
            // labStatus
            // 
            this.labStatus.Location = new System.Drawing.Point(136, 88);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(304, 23);
            this.labStatus.TabIndex = 22;
            // 
            // labAckID
            // 
            this.labAckID.Location = new System.Drawing.Point(136, 68);
            this.labAckID.Name = "labAckID";
            this.labAckID.Size = new System.Drawing.Size(304, 23);
            this.labAckID.TabIndex = 21;
            // 
            // labEFileID
            // 
            this.labEFileID.Location = new System.Drawing.Point(136, 8);
            this.labEFileID.Name = "labEFileID";
            this.labEFileID.Size = new System.Drawing.Size(280, 23);
            this.labEFileID.TabIndex = 20;
            // 
            // labAcknowledged
            // 
            this.labAcknowledged.Location = new System.Drawing.Point(136, 48);
            this.labAcknowledged.Name = "labAcknowledged";
            this.labAcknowledged.Size = new System.Drawing.Size(280, 23);
            this.labAcknowledged.TabIndex = 19;
            // 
            // richErrors
            // 
            this.richErrors.Location = new System.Drawing.Point(16, 112);
            this.richErrors.Name = "richErrors";
            this.richErrors.Size = new System.Drawing.Size(440, 84);
            this.richErrors.TabIndex = 17;
            this.richErrors.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 23);
            this.label5.TabIndex = 16;
            this.label5.Text = "Status:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 23);
            this.label4.TabIndex = 15;
            this.label4.Text = "Acknowledgment ID:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 14;
            this.label3.Text = "File ID:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 13;
            this.label2.Text = "Acknowledged:";
            // 
            // labWhat
            // 
            this.labWhat.Location = new System.Drawing.Point(14, 27);
            this.labWhat.Name = "labWhat";
            this.labWhat.Size = new System.Drawing.Size(456, 32);
            this.labWhat.TabIndex = 13;
            this.labWhat.Text = "Submission for [kidname] submitted at [yadda]";
            // 
            // Status
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labWhat);
            this.Name = "Status";
            this.Size = new System.Drawing.Size(500, 375);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
