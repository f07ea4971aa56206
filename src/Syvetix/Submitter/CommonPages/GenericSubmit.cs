/*
 * Uploads the built e-file with its company, period, tax type, sub type and contact details
 * through the shared PeldaRel client, then shows the returned submission ID. Next stays disabled
 * on this page. A successful upload enables Finish, disables Submit and reports success through
 * the state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;
using Syvetix.WizardControl;

namespace Syvetix.Submitter.CommonPages
{
    /// <summary>
    /// The automatic submission: uploads the e-file with the contact to the filing service and
    /// keeps the submission's id (the Status page reads it back).
    /// </summary>
    public class GenericSubmit : WizardPage
    {
        private readonly Label labResult = new Label();
        private readonly Button btnSubmit = new Button();

        public GenericSubmit()
        {
            Name = "GenericSubmit";
            WizTitle = "Submit";
            WizDescription = "Press Submit to send your filing.";
            labResult.Name = "labResult";
            labResult.SetBounds(16, 56, 500, 80);
            btnSubmit.Name = "btnSubmit";
            btnSubmit.SetBounds(16, 16, 100, 26);
            btnSubmit.Text = "Submit";
            btnSubmit.Click += delegate { Submit(); };
            Controls.Add(labResult);
            Controls.Add(btnSubmit);
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            WizButtonsDisableNext();
        }

        public void Submit()
        {
            CommonSubmitterWizardState ws = (CommonSubmitterWizardState)State;
            FilingInfo fi = ws.FilingInfo;
            // The old path takes the company name, sub type and file from FilingInfo; the new path
            // takes them from the registration, the selected option and EFileFilePath.
            string file = fi != null ? fi.OutputFile : ws.EFileFilePath;
            try
            {
                string error;
                string id = GSSubmitterUtils.PeldaRel.UploadSubmission2("SERVICE_KEY_PLACEHOLDER", false, ws.RegistrationInfo.ParentCompanyID,
                    fi != null ? fi.ActualCompanyName : ws.RegistrationInfo.TheirCompanyName, ws.ReportingPeriodEndDate, ws.CrmTaxType,
                    fi != null ? fi.SubType : ws.SelectedEFileOption.SubType, ws.ContactName, ws.ContactEmail, ws.ContactPhone, File.ReadAllBytes(file),
                    GeneralProperties.GlobalThemeInfo.CompanyName, GeneralProperties.GlobalThemeInfo.SupportName, "", 0, 0, ws.RegistrationInfo.TheirID, out error);
                // An empty or null ID means the upload failed, so the returned error text is
                // thrown for the catch below to show.
                if (String.IsNullOrEmpty(id))
                    throw new Exception(error);
                if (fi != null)
                    fi.EFileID = id;
                labResult.Text = "Your filing was submitted.  Its submission ID is " + id + ".";
                btnSubmit.Enabled = false;
                WizButtonsEnableFinish();
                ws.OnSubmissionComplete(true);
            }
            catch (Exception e)
            {
                // On any failure, including an unreadable or null file path, the label shows the
                // message and Submit stays enabled, so the user can try again.
                Logger.WriteToLog(e, "Error submitting " + file);
                labResult.Text = "Your filing could not be submitted: " + e.Message;
            }
        }
    }
}
