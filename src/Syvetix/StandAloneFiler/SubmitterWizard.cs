/*
 * Shows a Windows Forms dialog that hosts a wizard control driven by a SubmitterWizardFactory, and
 * passes the wizard state's submission-complete notification on to this form's own subscribers. It
 * can be built three ways: from a FilingInfo, from explicit filing fields, or from a builder
 * output directory. In the last case it reads AtlasEFiling.xml and BuildResult.xml, writes
 * totals.html and, when needed, messages.html and MediaLabel.txt. It also copies the detail file
 * to an Excel path and works out the submission options and a record count before it creates the
 * factory. Every constructor calls InitializeComponent before wizardControl.Init, because that is
 * where the control is created. When the user quits, a filing with a non-blank EFileID is
 * binary-serialized to fi.dat before the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Text;
using System.Linq;
using System.Text.RegularExpressions;
using Syvetix.GALVADOR;
using Syvetix.GALVADOR.GALVADORCommon;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using static Syvetix.GALVADOR.GALVADORCore;
using GALVADORError = Syvetix.GALVADOR.GALVADORError;
using SubmissionParameter = Syvetix.GALVADOR.SubmissionParameter;
using SubmissionType = Syvetix.GALVADOR.SubmissionType;

using Syvetix.GSUtils;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;
using Syvetix.Registration;
using Syvetix.StandAloneFiler;

namespace Syvetix.StandAloneFiler
{
	public class SubmitterWizard : System.Windows.Forms.Form
	{    
        /// <summary>
        /// Kept so GetSubmissionStatus and GetFinishedState can read results from the same factory
        /// the wizard control was initialized with.
        /// </summary>
        private SubmitterWizardFactory submitterWizardFactory;
        /// <summary>
        /// Set only by the FilingInfo constructor; in the other two it stays null, so quitting
        /// saves no history and the Load handler leaves the caption alone.
        /// </summary>
        private FilingInfo filingInfo;
        /// <summary>
        /// Caption override used by SubmitterWizard_Load, and only when filingInfo is also set.
        /// </summary>
        private string title;

        private Syvetix.WizardControl.WizardControl wizardControl;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        public static Syvetix.GSUtils.GeneralProperties.ThemeInfo ti;

        /// <summary>
        /// Backing delegate for SubmissionCompleteEvent; it is invoked both by OnSubmissionComplete
        /// and by the wizard state's handler.
        /// </summary>
        private SubmissionCompleteDelegate submissionCompleteEvent;

        /// <summary>
        /// Passes straight through to the control's style preset, so callers can restyle the wizard
        /// after construction without reaching into the private control.
        /// </summary>
        public void LookLikeDynamics2013()
        {
            wizardControl.LookLikeDynamics2013();
        }

        public void LookLikeCmicRed()
        {
            wizardControl.LookLikeCmicRed();
        }

        /// <summary>
        /// Explicit add/remove over the private delegate field lets this class invoke the delegate
        /// directly, which a field-like event would also allow but keeps the field private and
        /// nameable.
        /// </summary>
        public event SubmissionCompleteDelegate SubmissionCompleteEvent
        {
            add { submissionCompleteEvent += value; }
            remove { submissionCompleteEvent -= value; }
        }

        /// <summary>
        /// The null check makes raising the event with no subscribers a no-op instead of a
        /// NullReferenceException.
        /// </summary>
        public void OnSubmissionComplete(bool success)
        {
            if (submissionCompleteEvent != null)
                submissionCompleteEvent(success);
        }

        /// <summary>
        /// Applies the LongHorn look, then overlays the global theme images; a missing or
        /// unreadable image is logged and the designer default stays in place.
        /// </summary>
        public void SetUpVisuals()
        {
            wizardControl.LookLikeLongHornAbout();
            // This changes the process-wide current directory, so a relative thumbnail or
            // background path in the theme resolves against GSCCorePath, and any later relative
            // file access anywhere in the process does too.
            Directory.SetCurrentDirectory(GeneralProperties.GSCCorePath);
            // if there's a default thumbnail for all of our submission wizards then use it
            if (GeneralProperties.GlobalThemeInfo.ThumbnailLocation != null)
            {
                // Three cases: a null location keeps the designer thumbnail, an empty string
                // removes the thumbnail, and any other value is loaded as a file.
                if (GeneralProperties.GlobalThemeInfo.ThumbnailLocation == String.Empty)
                {
                    wizardControl.DefaultThumbnail = null;
                }
                else
                {
                    try
                    {
                        // If the file is missing or not an image, Image.FromFile throws and the
                        // catch below logs it, leaving the previous thumbnail unchanged.
                        wizardControl.DefaultThumbnail = new System.Drawing.Bitmap(Image.FromFile(GeneralProperties.GlobalThemeInfo.ThumbnailLocation));
                    }
                    catch (Exception e)
                    {
                        Logger.WriteToLog(e, "Error while setting the submittce wizard's thumbnail.");
                    }
                }
            }

            // if there's a default top image set for our submitter wizards then use it.
            if (GeneralProperties.GlobalThemeInfo.BackgroundImage != null && GeneralProperties.GlobalThemeInfo.BackgroundImage != String.Empty)
            {
                try
                {
                    // The split colours are changed only after the image loads; if FromFile
                    // throws, the next three assignments are skipped and the designer's colours
                    // remain.
                    wizardControl.DefaultTopImage = new System.Drawing.Bitmap(Image.FromFile(GeneralProperties.GlobalThemeInfo.BackgroundImage));
                    wizardControl.DefaultSplitTopColor = Color.White;
                    wizardControl.DefaultSplitBottomColor = Color.Black;
                    wizardControl.DefaultSplitFadeColor = Color.Empty;
                }
                catch (Exception e)
                {
                    Logger.WriteToLog(e, "Error while setting the submitter wizard's background image.");
                }
            }
            // Help is looked up in a "Help Files" folder beside the executable, not under the
            // current directory set above.
            wizardControl.HelpPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\Help Files";
        }

        /// <summary>
        /// The order matters: InitializeComponent creates wizardControl, Init hands it the factory,
        /// and only then does the factory have a state whose completion event can be hooked.
        /// </summary>
        public SubmitterWizard(FilingInfo fi, RegistrationInfo ri, string title = null)
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            submitterWizardFactory = new SubmitterWizardFactory(fi, ri);
            wizardControl.Init(submitterWizardFactory);
            // The cast assumes SubmitterWizardFactory returns a SubmitterWizardState; any other
            // state type would throw InvalidCastException here.
            SubmitterWizardState s = (SubmitterWizardState)wizardControl.WizardFactory.GetState();
            s.SubmissionCompleteEvent += new SubmissionCompleteDelegate(state_SubmissionCompleteEvent);
            this.title = title;
            //lets try to use the theme that was passed in for things like backcolors and backgrounds
            SetUpVisuals();
            // Assigned after SetUpVisuals, which is harmless because filingInfo is first read in
            // the Load and quit handlers.
            this.filingInfo = fi;
		}
        /// <summary>
        /// Builds everything the wizard needs from the files a builder left in outputDirectory, and
        /// throws before any control exists if either serialized XML file is missing.
        /// </summary>
        public SubmitterWizard(RegistrationInfo regInfo, string outputDirectory)
        {
            string atlasEFilingSerializedFilePath = Path.Combine(outputDirectory, "AtlasEFiling.xml");
            if (!File.Exists(atlasEFilingSerializedFilePath))
            {
                throw new Exception(String.Format("Attempting to start the SubmitterWizard from an GALVADORBuilder path (new) and there is no serialized AtlasEFiling.xml file in the output directory.  {0}", atlasEFilingSerializedFilePath));
            }
            AtlasEFiling atlasEFilingSerialized = null;
            XmlSerializer xmlSerializer1 = new XmlSerializer(typeof(AtlasEFiling));
            // Opened read-only with FileShare.Read so another reader of the same file does not
            // block deserialization.
            using (FileStream fileStream = new FileStream(atlasEFilingSerializedFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                atlasEFilingSerialized = (AtlasEFiling)xmlSerializer1.Deserialize(fileStream);
            }
            string buildResultSerializedFilePath = Path.Combine(outputDirectory, "BuildResult.xml");
            if (!File.Exists(buildResultSerializedFilePath))
            {
                throw new Exception(String.Format("Attempting to start the SubmitterWizard from an GALVADORBuilder path (new) and there is no serialized BuildResult.xml file in the output directory.  {0}", buildResultSerializedFilePath));
            }

            BuildResult buildResultSerialized = null;
            XmlSerializer xmlSerializer2 = new XmlSerializer(typeof(BuildResult));
            using (FileStream fileStream = new FileStream(buildResultSerializedFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                buildResultSerialized = (BuildResult)xmlSerializer2.Deserialize(fileStream);
            }

            string efileFilePath = null;
            // Picks the file flagged IsPrimary, else the first file that is not a DetailFile; for
            // example, files [DetailFile, Main] with no primary flag choose Main, and an empty
            // list leaves efileFilePath null.
            EFile primaryEFile = buildResultSerialized.Files.Where(f => f.IsPrimary).FirstOrDefault();
            if (primaryEFile == null)
            {
                primaryEFile = buildResultSerialized.Files.Where(f => f.FileType != "DetailFile").FirstOrDefault();
            }

            if (primaryEFile != null)
            {
                efileFilePath = Path.Combine(outputDirectory, primaryEFile.FileName);
            }

            //build the excel output file
            string excelFilePath = Path.Combine(outputDirectory, "Excel Output.xls");
            // The first DetailFile, if any, is republished under the fixed name "Excel Output.xls"
            // in the same directory.
            EFile detailEFile = buildResultSerialized.Files.Where(f => f.FileType == "DetailFile").FirstOrDefault();
            if (detailEFile != null)
            {
                string detailFilePath = Path.Combine(outputDirectory, detailEFile.FileName);
                // A detail file listed in BuildResult but missing on disk only gets a log entry;
                // construction continues with no Excel output.
                if (!File.Exists(detailFilePath))
                {
                    Logger.WriteToLog(String.Format("Attempting to start the SubmitterWizard from an GALVADORBuilder path (new) and the detail file that BuildResult said existed is missing.  There will be no Excel output.  File - {0}", detailFilePath));
                }
                else
                {
                    // The old copy is removed first because File.Copy without an overwrite flag
                    // fails when the destination exists; failures of both steps are swallowed, so
                    // a delete that fails leaves the previous spreadsheet in place.
                    if (File.Exists(excelFilePath))
                    {
                        try
                        {
                            File.Delete(excelFilePath);
                        }
                        catch { }
                    }
                    try
                    {
                        File.Copy(detailFilePath, excelFilePath);
                    }
                    catch { }
                }
            }

            //build the totals file
            string totalsHtmlFilePath = Path.Combine(outputDirectory, "totals.html");
            // The totals page is written on every run of this constructor, even with no totals, in
            // which case it says none were found.
            WriteTotalsHtmlFile(atlasEFilingSerialized.FriendlyDisplayName, totalsHtmlFilePath, buildResultSerialized.Totals);

            string messagesFilePath = null;
            // messages.html is produced only when at least one message has Error severity;
            // warnings alone leave messagesFilePath null, so the factory receives no messages
            // page.
            if (buildResultSerialized.Errors.Where(e => e.Severity == GALVADORErrorSeverity.Error).Count() > 0)
            {
                messagesFilePath = Path.Combine(outputDirectory, "messages.html");
                WriteMessagesFile(messagesFilePath, buildResultSerialized.Errors);
            }

            //get options
            List<EFileOption> eFileOptions = new List<EFileOption>();
            List<TransmittalFormInfo> transmittalFormInfos = new List<TransmittalFormInfo>();
            string mediaLabelFilePath = Path.Combine(outputDirectory, "MediaLabel.txt");
            MediaFilingSubmissionInfo mediaFilingSubmissionInfo = null;
            // Media-filing details are looked up only for SNAILMAIL filings. Reading
            // GALVADORMediaFilingSubmissionInfo here may trigger the one-time web service call.
            if (atlasEFilingSerialized.DefaultSubmissionMethod == "SNAILMAIL")
            {
                // The SubmissionType test does not depend on m, so for a Test submission no entry
                // matches at all and the else branch below is taken.
                mediaFilingSubmissionInfo = GALVADORMediaFilingSubmissionInfo.Where(m => m.AtlasEFilingID == atlasEFilingSerialized.AtlasID && atlasEFilingSerialized.SubmissionType != SubmissionType.Test).FirstOrDefault();
            }
            if (mediaFilingSubmissionInfo != null)
            {
                // Only the exact string "CD or Diskette" adds the Diskette option, which is placed
                // before the CD option in the list.
                if (mediaFilingSubmissionInfo.RequiredFileMedia == "CD or Diskette")//for some reason we are checking for diskette things by checking in this string, if we ever need to change this to a check for diskette only, this will have to be adjusted.
                {
                    EFileOption mediaOption = new EFileOption();
                    mediaOption.Format = "Diskette";
                    mediaOption.JurisdictionAbbr = atlasEFilingSerialized.CrmJurisdiction;
                    mediaOption.TaxType = atlasEFilingSerialized.CrmMagMediaType;
                    mediaOption.SubType = atlasEFilingSerialized.CrmSubType;
                    mediaOption.AgencyInfo = new AgencyInfo();
                    mediaOption.AgencyInfo.Name = mediaFilingSubmissionInfo.AddressLabelLine1;
                    mediaOption.AgencyInfo.Address1 = mediaFilingSubmissionInfo.AddressLabelLine2;
                    mediaOption.AgencyInfo.Address2 = mediaFilingSubmissionInfo.AddressLabelLine3;
                    mediaOption.AgencyInfo.Address3 = mediaFilingSubmissionInfo.AddressLabelLine4;
                    mediaOption.AgencyInfo.Address4 = mediaFilingSubmissionInfo.AddressLabelLine5;
                    eFileOptions.Add(mediaOption);
                }

                // Whenever media-filing info was found, a CD option addressed with the five label
                // lines of the agency address is added.
                EFileOption efo = new EFileOption();
                efo.Format = "CD";
                efo.JurisdictionAbbr = atlasEFilingSerialized.CrmJurisdiction;
                efo.TaxType = atlasEFilingSerialized.CrmMagMediaType;
                efo.SubType = atlasEFilingSerialized.CrmSubType;
                efo.AgencyInfo = new AgencyInfo();
                efo.AgencyInfo.Name = mediaFilingSubmissionInfo.AddressLabelLine1;
                efo.AgencyInfo.Address1 = mediaFilingSubmissionInfo.AddressLabelLine2;
                efo.AgencyInfo.Address2 = mediaFilingSubmissionInfo.AddressLabelLine3;
                efo.AgencyInfo.Address3 = mediaFilingSubmissionInfo.AddressLabelLine4;
                efo.AgencyInfo.Address4 = mediaFilingSubmissionInfo.AddressLabelLine5;
                eFileOptions.Add(efo);
                // Each additional transmittal form is listed only when its name is non-null; its
                // instructions and link are passed as they are, even if null.
                if (mediaFilingSubmissionInfo.RequiredAdditionalForm1Name != null)
                {
                    transmittalFormInfos.Add(new TransmittalFormInfo(mediaFilingSubmissionInfo.RequiredAdditionalForm1Name, mediaFilingSubmissionInfo.RequiredAdditionalForm1Instructions, mediaFilingSubmissionInfo.RequiredAdditionalForm1Link));
                }
                if (mediaFilingSubmissionInfo.RequiredAdditionalForm2Name != null)
                {
                    transmittalFormInfos.Add(new TransmittalFormInfo(mediaFilingSubmissionInfo.RequiredAdditionalForm2Name, mediaFilingSubmissionInfo.RequiredAdditionalForm2Instructions, mediaFilingSubmissionInfo.RequiredAdditionalForm2Link));
                }
                // StreamWriter with a path overwrites any existing MediaLabel.txt. Null label
                // lines are skipped, so the file holds only the lines that are set, in order, with
                // @@ tokens filled from the build's submission parameters.
                using (System.IO.StreamWriter mediaLabelStreamWriter = new StreamWriter(mediaLabelFilePath))
                {
                    if (mediaFilingSubmissionInfo.LabelLine1 != null)
                    {
                        mediaLabelStreamWriter.WriteLine(ReplaceVarsWithParameters(mediaFilingSubmissionInfo.LabelLine1, buildResultSerialized.SubmissionParameters));
                    }
                    if (mediaFilingSubmissionInfo.LabelLine2 != null)
                    {
                        mediaLabelStreamWriter.WriteLine(ReplaceVarsWithParameters(mediaFilingSubmissionInfo.LabelLine2, buildResultSerialized.SubmissionParameters));
                    }
                    if (mediaFilingSubmissionInfo.LabelLine3 != null)
                    {
                        mediaLabelStreamWriter.WriteLine(ReplaceVarsWithParameters(mediaFilingSubmissionInfo.LabelLine3, buildResultSerialized.SubmissionParameters));
                    }
                    if (mediaFilingSubmissionInfo.LabelLine4 != null)
                    {
                        mediaLabelStreamWriter.WriteLine(ReplaceVarsWithParameters(mediaFilingSubmissionInfo.LabelLine4, buildResultSerialized.SubmissionParameters));
                    }
                    if (mediaFilingSubmissionInfo.LabelLine5 != null)
                    {
                        mediaLabelStreamWriter.WriteLine(ReplaceVarsWithParameters(mediaFilingSubmissionInfo.LabelLine5, buildResultSerialized.SubmissionParameters));
                    }
                    if (mediaFilingSubmissionInfo.LabelLine6 != null)
                    {
                        mediaLabelStreamWriter.WriteLine(ReplaceVarsWithParameters(mediaFilingSubmissionInfo.LabelLine6, buildResultSerialized.SubmissionParameters));
                    }
                    if (mediaFilingSubmissionInfo.LabelLine7 != null)
                    {
                        mediaLabelStreamWriter.WriteLine(ReplaceVarsWithParameters(mediaFilingSubmissionInfo.LabelLine7, buildResultSerialized.SubmissionParameters));
                    }
                    if (mediaFilingSubmissionInfo.LabelLine8 != null)
                    {
                        mediaLabelStreamWriter.WriteLine(ReplaceVarsWithParameters(mediaFilingSubmissionInfo.LabelLine8, buildResultSerialized.SubmissionParameters));
                    }
                    if (mediaFilingSubmissionInfo.LabelLine9 != null)
                    {
                        mediaLabelStreamWriter.WriteLine(ReplaceVarsWithParameters(mediaFilingSubmissionInfo.LabelLine9, buildResultSerialized.SubmissionParameters));
                    }
                    if (mediaFilingSubmissionInfo.LabelLine10 != null)
                    {
                        mediaLabelStreamWriter.WriteLine(ReplaceVarsWithParameters(mediaFilingSubmissionInfo.LabelLine10, buildResultSerialized.SubmissionParameters));
                    }
                }
            }
            else
            {
                // Without media-filing info, a single option with SpecID -99 and Format "PTS
                // Submitter" is used, carrying only the agency name and CRM identifiers.
                EFileOption efo = new EFileOption();
                efo.AgencyInfo = new AgencyInfo();
                efo.AgencyInfo.Name = atlasEFilingSerialized.AgencyName;
                efo.SpecID = -99;
                efo.JurisdictionAbbr = atlasEFilingSerialized.CrmJurisdiction;
                efo.TaxType = atlasEFilingSerialized.CrmMagMediaType;
                efo.SubType = atlasEFilingSerialized.CrmSubType;
                efo.Format = "PTS Submitter";
                efo.Instructions1 = "It doesnt matter, we get the instructions from an atlas call later on like a smart person.";
                eFileOptions.Add(efo);
                // Nulling the path tells the factory there is no media label, because none was
                // written on this branch.
                mediaLabelFilePath = null;
            }

            //some atlas efilings do not have security downloads, this will default to 0, fix up the transmittal form to reflect the efile that was built.
            int formRecordCount = 0;
            // Adds up the numeric value of every record-like total, such as records, payees,
            // persons and the letter kinds. For example, ERecord 120 plus PayeeCount 30 gives 150,
            // and totals of other types add nothing.
            foreach (var tots in buildResultSerialized.Totals)
            {
                if (tots.TypeOfTotal == TotalType.ERecord || tots.TypeOfTotal == TotalType.LetterAmnesty ||
                        tots.TypeOfTotal == TotalType.LetterAudit || tots.TypeOfTotal == TotalType.LetterOthers ||
                        tots.TypeOfTotal == TotalType.LetterWithholding || tots.TypeOfTotal == TotalType.LetterGeneric ||
                        tots.TypeOfTotal == TotalType.Persons || tots.TypeOfTotal == TotalType.ClaimRefund ||
                        tots.TypeOfTotal == TotalType.Records || tots.TypeOfTotal == TotalType.PayeeCount ||
                        tots.TypeOfTotal == TotalType.PayeeOwnershipsCount)
                {
                    // NumericValue must hold a value for these total types, since reading .Value
                    // on an empty nullable throws.
                    formRecordCount += (int)tots.NumericValue.Value;
                }
            }

            // The form's controls are created only here, after all file work, so any exception
            // above leaves no half-built UI behind.
            InitializeComponent();
            // Every derived path and option is handed to the factory; the path arguments may be
            // null as described above.
            submitterWizardFactory = new SubmitterWizardFactory(atlasEFilingSerialized, regInfo, outputDirectory, efileFilePath, totalsHtmlFilePath, messagesFilePath, mediaLabelFilePath, eFileOptions.ToArray(), formRecordCount, transmittalFormInfos);
            
            wizardControl.Init(submitterWizardFactory);

            // The same state hook as in the FilingInfo constructor, so completion in the wizard
            // reaches this form's subscribers.
            SubmitterWizardState submitterWizardState = (SubmitterWizardState)wizardControl.WizardFactory.GetState();
            submitterWizardState.SubmissionCompleteEvent += new SubmissionCompleteDelegate(state_SubmissionCompleteEvent);
            SetUpVisuals();
        }

        /// <summary>
        /// Relays the wizard state's completion to whoever subscribed to SubmissionCompleteEvent on
        /// this form.
        /// </summary>
        private void state_SubmissionCompleteEvent(bool success)
        {
            if (submissionCompleteEvent != null)
                submissionCompleteEvent(success);
        }

        private string ReplaceVarsWithParameters(string inputString, List<SubmissionParameter> parameters)
        {
            // A null line is returned unchanged before the regex runs, since Regex.Matches would
            // throw on null input.
            if (inputString == null)
            {
                return inputString;
            }

            // \w+ is greedy, so "@@TaxYear2" is looked up as "TaxYear2", not "TaxYear".
            MatchCollection matches = Regex.Matches(inputString, "@@\\w+");
            foreach (Match match in matches)
            {
                SubmissionParameter submissionParameter = parameters.Where<SubmissionParameter>(p => p.Name == match.Value.Replace("@@", "")).FirstOrDefault();
                if (submissionParameter != null && submissionParameter.Value != null)
                {
                    // String.Replace substitutes every occurrence of the token, so a token
                    // repeated on one line is filled everywhere at once.
                    inputString = inputString.Replace(match.Value, submissionParameter.Value.ToString());
                }
            }
            return inputString;
        }

        /// <summary>
        /// The explicit-fields form: it enlarges the window to an 800x700 client area, makes it
        /// resizable, uses the Dynamics2013 look and disables quitting. It does not subscribe to
        /// the state's completion event, so SubmissionCompleteEvent is raised only if a caller
        /// calls OnSubmissionComplete.
        /// </summary>
        public SubmitterWizard(string type, string jur, DateTime repDate, RegistrationInfo ri,
            string dataDir, string submissionType, int atlasID, string returnName, string agencyName)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Overrides the designer's 492x348 client size; the border style is switched from
            // FixedSingle to Sizable right after.
            SetClientSizeCore(800, 700);
            FormBorderStyle = FormBorderStyle.Sizable;
            submitterWizardFactory = new SubmitterWizardFactory(type, jur, dataDir, ri, repDate, submissionType, atlasID, returnName, agencyName);
            wizardControl.Init(submitterWizardFactory);
            wizardControl.LookLikeDynamics2013();
            // Turning AllowQuit off here replaces the designer's true, so this wizard cannot be
            // quit the way the others can.
            wizardControl.AllowQuit = false;
            //lets try to use the theme that was passed in for things like backcolors and backgrounds
            Directory.SetCurrentDirectory(GeneralProperties.GSCCorePath);
            // if there's a default thumbnail for all of our submission wizards then use it
            if (GeneralProperties.GlobalThemeInfo.ThumbnailLocation != null)
            {
                // Same three-way thumbnail rule as SetUpVisuals: null keeps the default, empty
                // clears it, anything else is loaded.
                if (GeneralProperties.GlobalThemeInfo.ThumbnailLocation == String.Empty)
                {
                    wizardControl.DefaultThumbnail = null;
                }
                else
                {
                    try
                    {
                        wizardControl.DefaultThumbnail = new System.Drawing.Bitmap(Image.FromFile(GeneralProperties.GlobalThemeInfo.ThumbnailLocation));
                    }
                    catch (Exception e)
                    {
                        Logger.WriteToLog(e, "Error while setting the submittce wizard's thumbnail.");
                    }
                }
            }

            // if there's a default top image set for our submitter wizards then use it.
            if (GeneralProperties.GlobalThemeInfo.BackgroundImage != null && GeneralProperties.GlobalThemeInfo.BackgroundImage != String.Empty)
            {
                try
                {
                    // As in SetUpVisuals, the split colours change only if the background image
                    // loads.
                    wizardControl.DefaultTopImage = new System.Drawing.Bitmap(Image.FromFile(GeneralProperties.GlobalThemeInfo.BackgroundImage));
                    wizardControl.DefaultSplitTopColor = Color.White;
                    wizardControl.DefaultSplitBottomColor = Color.Black;
                    wizardControl.DefaultSplitFadeColor = Color.Empty;
                }
                catch (Exception e)
                {
                    Logger.WriteToLog(e, "Error while setting the submitter wizard's background image.");
                }
            }
            // SetUpVisuals is not called in this constructor, so the Dynamics2013 look applied
            // above is not replaced by the LongHorn look.
            wizardControl.HelpPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\Help Files";
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubmitterWizard));
            this.wizardControl = new Syvetix.WizardControl.WizardControl();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.AllowQuit = true;
            this.wizardControl.DefaultButtonBackColor = System.Drawing.SystemColors.Control;
            this.wizardControl.DefaultButtonTextColor = System.Drawing.Color.Black;
            this.wizardControl.DefaultContentColor = System.Drawing.Color.White;
            this.wizardControl.DefaultDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.wizardControl.DefaultDescriptionFontColor = System.Drawing.Color.Black;
            this.wizardControl.DefaultDisplayButtons = new Syvetix.WizardControl.WizardButton[] {
        Syvetix.WizardControl.WizardButton.Next,
        Syvetix.WizardControl.WizardButton.Previous,
        Syvetix.WizardControl.WizardButton.Finish};
            this.wizardControl.DefaultHeadingColor = System.Drawing.Color.White;
            this.wizardControl.DefaultNavigationColor = System.Drawing.Color.White;
            this.wizardControl.DefaultNavigationFadeColor = System.Drawing.Color.Empty;
            this.wizardControl.DefaultPageLayout = Syvetix.WizardControl.WizardPageLayout.None;
            this.wizardControl.DefaultPercentSplit = 0.77D;
            this.wizardControl.DefaultSecondaryColor = System.Drawing.Color.Empty;
            this.wizardControl.DefaultSecondaryImage = null;
            this.wizardControl.DefaultSplitBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(165)))), ((int)(((byte)(224)))));
            this.wizardControl.DefaultSplitBottomVisible = false;
            this.wizardControl.DefaultSplitFadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(156)))), ((int)(((byte)(101)))));
            this.wizardControl.DefaultSplitTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(165)))), ((int)(((byte)(224)))));
            this.wizardControl.DefaultThumbnail = ((System.Drawing.Bitmap)(resources.GetObject("wizardControl.DefaultThumbnail")));
            this.wizardControl.DefaultThumbnailOrientation = Syvetix.WizardControl.Orientation.None;
            this.wizardControl.DefaultTitleFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wizardControl.DefaultTitleFontColor = System.Drawing.Color.White;
            this.wizardControl.DefaultTitleImage = null;
            this.wizardControl.DefaultTopImage = ((System.Drawing.Image)(resources.GetObject("wizardControl.DefaultTopImage")));
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.FlatButtons = false;
            this.wizardControl.HelpAvailable = true;
            this.wizardControl.HelpPath = null;
            this.wizardControl.IndentSections = true;
            this.wizardControl.Location = new System.Drawing.Point(0, 0);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Size = new System.Drawing.Size(492, 348);
            this.wizardControl.TabIndex = 0;
            this.wizardControl.TopBarVisible = true;
            this.wizardControl.UseOldHelp = false;
            this.wizardControl.WizDescription = "label1";
            this.wizardControl.WizTitle = "label1";
            this.wizardControl.OnWizardQuit += new Syvetix.WizardControl.WizardFinishDelegate(this.wc_OnWizardQuit);
            // 
            // SubmitterWizard
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(492, 348);
            this.Controls.Add(this.wizardControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 2000);
            this.MinimumSize = new System.Drawing.Size(508, 386);
            this.Name = "SubmitterWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Submitter Wizard";
            this.Load += new System.EventHandler(this.SubmitterWizard_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Reports the factory's result; it is meaningful only after the wizard has run.
        /// </summary>
        public bool GetSubmissionStatus()
        {
            return submitterWizardFactory.GetSubmissionStatus();
        }

        /// <summary>
        /// Tells whether the user reached Finish, as recorded by the factory, which is separate
        /// from whether the submission succeeded.
        /// </summary>
        public bool GetFinishedState()
        {
            return submitterWizardFactory.GetClickedFinishedStatus();
        }

        /// <summary>
        /// Saves filing history only when this form was built from a FilingInfo with a non-blank
        /// EFileID, then closes whatever the outcome.
        /// </summary>
        private void wc_OnWizardQuit(object sender, WizardButton lastbutton)
        {
            if (filingInfo != null && filingInfo.EFileID != null && filingInfo.EFileID.Trim().Length > 0)
            {
                //save history info for this filing
                try
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    //save history info
                    using (FileStream fileStream = new FileStream(filingInfo.OutputDirectory + "fi.dat", FileMode.Create))
                    {
                        formatter.Serialize(fileStream, filingInfo);
                    }
                }
                catch (Exception ex)
                {
                    // A failed save is logged and does not stop Close from running.
                    Logger.WriteToLog(String.Format("Unable to save history information for: {0}.", filingInfo.OutputDirectory), ex);
                }
            }
            Close();
        }

        /// <summary>
        /// The caption becomes "&lt;FullTaxType&gt; - Submission Wizard", or the title passed in if
        /// there is one, but only when filingInfo is set; otherwise the designer text "Submitter
        /// Wizard" stays.
        /// </summary>
        private void SubmitterWizard_Load(object sender, EventArgs e)
        {
            if (filingInfo != null)
            {
                Text = String.Format("{0} - Submission Wizard", filingInfo.FullTaxType);
                if (title != null)
                {
                    Text = title;
                }
            }
        }

        /// <summary>
        /// Process-wide cache for the media-filing list, shared by every instance of this form.
        /// </summary>
        private static MediaFilingSubmissionInfo[] _mediaFilingSubmissionInfo = null;
        public static MediaFilingSubmissionInfo[] GALVADORMediaFilingSubmissionInfo
        {
            get
            {
                // Fetched once from the web service on first access; if the call returns null, the
                // next access calls again.
                if (_mediaFilingSubmissionInfo == null)
                {
                    _mediaFilingSubmissionInfo = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService.Client.GetMediaFilingSubmissionInfo();
                }
                return _mediaFilingSubmissionInfo;
            }
        }

        /// <summary>
        /// Writes an ASCII HTML page of totals. Names starting with "[" belong to a company given
        /// between the brackets, and all other names are overall totals. The sections are written
        /// in this order: heading, overall table, company contents (only with more than one
        /// company), company tables, and a "no totals" note for an empty list.
        /// </summary>
        private void WriteTotalsHtmlFile(string filingName, string totalsHtmlFilePath, List<GALVADORTotal> totals)
        {
            using (XmlTextWriter xtw = new XmlTextWriter(totalsHtmlFilePath, Encoding.ASCII))
            {
                xtw.WriteStartElement("html");
                    xtw.WriteStartElement("head");
                        xtw.WriteStartElement("style");
                        xtw.WriteAttributeString("type", "text/css");
                        xtw.WriteString(
@"body { background-color: #FFFFFF; }
body, table { font-family: Times New Roman; font-size: 12px; }
a:link, a:visited { color: #0000FF; }
table { border-collapse: collapse; margin-left: 20px; border: 1px solid #CCCCCC; }
td { padding: 2px 5px; }
.tr1 { background-color: #D7E6FE; text-align: right; }
.tr2 { text-align: right; }
.indent { margin-left: 20px; }
.header { background-color: #DDDDDD; padding: 1px 5px; margin: 5px 0px; font-size: 1.5em; font-weight: bold; }");
                        xtw.WriteEndElement();
                    xtw.WriteEndElement();
                    xtw.WriteStartElement("body");

                // A name starting with "[" must also contain "]", or the Substring below receives
                // a negative length and throws.
                List<GALVADORTotal> ot = totals.Where(t => !t.TotalName.StartsWith("[")).ToList();
                List<GALVADORTotal> ct = totals.Where(t => t.TotalName.StartsWith("[")).ToList();

                List<string> companyNames = new List<string>();

                foreach (GALVADORTotal companyTotal in ct)
                {
                    // "[Acme Co] Wages" gives "Acme Co": the text from index 1 up to, but not
                    // including, the first "]".
                    string companyName = companyTotal.TotalName.Substring(1, companyTotal.TotalName.IndexOf(']') - 1);
                    // Companies are kept in order of first appearance, so the contents list and
                    // tables follow the order of the totals.
                    if (!companyNames.Contains(companyName))
                    {
                        companyNames.Add(companyName);
                    }
                }

                bool wroteChildTotals = false;
                // With only one company, its table is written without anchors or back links, since
                // there is no contents list to link from.
                if (companyNames.Count > 1)
                {
                    wroteChildTotals = true;
                }

                //filename
                xtw.WriteElementString("h3", filingName);

                //overall totals
                if (ot.Count > 0)
                {
                    WriteOverallTotals(xtw, ot, wroteChildTotals);
                }

                //table of contents (if there is more than 1 company)
                if (wroteChildTotals)
                {
                    WriteTOC(xtw, companyNames);
                }

                //company totals
                foreach (string companyName in companyNames)
                {
                    // Each company's rows are chosen again by the "[name]" prefix, so a company's
                    // totals need not be next to each other in the input.
                    List<GALVADORTotal> companyTotals = ct.Where(t => t.TotalName.StartsWith(String.Format("[{0}]", companyName))).ToList();
                    WriteCompanyTotals(xtw, companyTotals, companyName, wroteChildTotals);
                }

                if (totals.Count == 0)
                {
                    xtw.WriteString("No totals were found in your electronic file.");
                }

                xtw.WriteEndElement();
                xtw.WriteEndElement();

                xtw.Close();
            }
        }

        /// <summary>
        /// Writes the overall table under the name "Overall Totals", which WriteCompanyTotals
        /// treats specially, with no row prefix stripping and an h4 heading.
        /// </summary>
        private void WriteOverallTotals(XmlTextWriter xtw, List<GALVADORTotal> totals, bool toc)
        {
            //link to totals section
            if (toc)
            {
                // The link points at the ctotals0 anchor that WriteTOC writes; it is emitted only
                // when that contents section will exist.
                xtw.WriteString("The table below represents the overall totals found within your electronic file.  A breakdown of the totals by company can be found in the ");
                xtw.WriteStartElement("a");
                xtw.WriteAttributeString("href", "#ctotals0");
                xtw.WriteString("Company Totals");
                xtw.WriteEndElement();
                xtw.WriteString(" section.");
            }

            // href is false here so the overall table gets no named anchor and no "Back to Company
            // Totals" link.
            WriteCompanyTotals(xtw, totals, "Overall Totals", false);
        }

        /// <summary>
        /// Writes a heading and a striped table of one group's totals. When href is set, the
        /// heading carries an anchor named by CleanCompanyName, matching the contents link,
        /// followed by a link back to ctotals0.
        /// </summary>
        private void WriteCompanyTotals(XmlTextWriter xtw, List<GALVADORTotal> totals, string companyName, bool href)
        {
            string heading = companyName == "Overall Totals" ? "h4" : "h3";
            xtw.WriteStartElement(heading);
            if (href)
            {
                xtw.WriteStartElement("a");
                xtw.WriteAttributeString("name", CleanCompanyName(companyName));
                xtw.WriteString(companyName);
                xtw.WriteEndElement();
            }
            else
            {
                xtw.WriteString(companyName);
            }
            xtw.WriteEndElement();

            xtw.WriteStartElement("table");

            string cssClass = null;
            int i = 0;
            foreach (GALVADORTotal ctt in totals)
            {
                string totalName = ctt.TotalName;
                if (companyName != "Overall Totals")
                {
                    // Strips the "[name] " prefix: for "[Acme Co] Wages", 7 + 3 removes the two
                    // brackets and one space, leaving "Wages". This assumes exactly one character
                    // follows the closing bracket.
                    totalName = ctt.TotalName.Substring(companyName.Length + 3);
                }

                xtw.WriteStartElement("tr");
                // Rows alternate starting with the shaded tr1 class on the first row; both classes
                // right-align text per the stylesheet above.
                cssClass = i % 2 == 0 ? "tr1" : "tr2";
                xtw.WriteAttributeString("class", cssClass);

                xtw.WriteElementString("td", totalName);
                // The empty middle cell only spaces the name from the formatted value.
                xtw.WriteElementString("td", string.Empty);
                xtw.WriteElementString("td", ctt.FormattedString);
                xtw.WriteEndElement();

                i++;
            }
            xtw.WriteEndElement();

            if (href)
            {
                //back to totals link
                xtw.WriteStartElement("p");
                    xtw.WriteStartElement("a");
                    xtw.WriteAttributeString("href", "#ctotals0");
                    xtw.WriteString("Back to Company Totals");
                    xtw.WriteEndElement();
                xtw.WriteEndElement();
            }
        }

        /// <summary>
        /// The "ctotals0" anchor written here is the target of both the overall-totals link and
        /// every "Back to Company Totals" link.
        /// </summary>
        private void WriteTOC(XmlTextWriter xtw, List<string> companyNames)
        {
            //write a heading that will be the anchor to return from totals
            xtw.WriteStartElement("h3");
                xtw.WriteStartElement("a");
                xtw.WriteAttributeString("name", "ctotals0");
                xtw.WriteString("Company Totals");
                xtw.WriteEndElement();
            xtw.WriteEndElement();

            xtw.WriteStartElement("ul");
            foreach(string companyName in companyNames)
            {
                xtw.WriteStartElement("li");
                    xtw.WriteStartElement("a");
                    // The href uses the same cleaned name as the anchor in WriteCompanyTotals, so
                    // both must keep using CleanCompanyName.
                    xtw.WriteAttributeString("href", "#" + CleanCompanyName(companyName));
                    xtw.WriteString(companyName);
                    xtw.WriteEndElement();
                xtw.WriteEndElement();
            }
            xtw.WriteEndElement();
        }

        /// <summary>
        /// Keeps only letters and digits for use as an anchor name, so "Acme Co., Inc." becomes
        /// "AcmeCoInc"; a name with no letters or digits gives an empty string.
        /// </summary>
        private string CleanCompanyName(string company)
        {
            string cleaned = String.Empty;
            foreach (char c in company)
            {
                if (Char.IsLetterOrDigit(c))
                    cleaned += c;
            }
            return cleaned;
        }

        /// <summary>
        /// Writes an ASCII HTML page of build messages. Any failure is logged and thrown again,
        /// which aborts the constructor that called it.
        /// </summary>
        private void WriteMessagesFile(string messagesHtmlFilePath, List<GALVADORError> errors)
        {
            //-= Messages (errors/warnings) file =-
            try
            {
                Logger.WriteToLog(@"Starting to write messages from filinginfo.writemessagesfile");
                using (XmlTextWriter xtw = new XmlTextWriter(messagesHtmlFilePath, Encoding.ASCII))
                {
                    xtw.WriteStartElement("html");
                    xtw.WriteStartElement("head");
                    xtw.WriteStartElement("style");
                    xtw.WriteAttributeString("type", "text/css");
                    xtw.WriteString(
@"body { background-color: #FFFFFF; }
body, table { font-family: Times New Roman; font-size: 12px; }
toc ul { display: block; }
ul { display: list-item; }
li { margin-left: -25px; }
.critical { color: #FF0000; font-weight: bold; font-size: 12px; }
.indent { margin-left: 40px; }
.warnings { color: #000000; font-weight: bold; font-size: 16px; }
.errors { color: #FF0000; font-weight: bold; font-size: 16px; }
");

                    xtw.WriteEndElement();
                    xtw.WriteEndElement();
                    xtw.WriteStartElement("body");


                    // With an empty list the body stays empty; the builder constructor calls this
                    // only when at least one Error exists.
                    if (errors.Count > 0)
                    {
                        //top
                        xtw.WriteStartElement("a");
                        // The "top" anchor is the target of the "Back to Top" link that
                        // WriteMessages puts after each section.
                        xtw.WriteAttributeString("name", "top");
                        xtw.WriteEndElement();

                        //info about errors/warnings
                        xtw.WriteString("Messages are broken down into two sections: ");
                        xtw.WriteStartElement("a");
                        xtw.WriteAttributeString("href", "#errors");
                        xtw.WriteString("Errors");
                        xtw.WriteEndElement();
                        xtw.WriteString(" and ");
                        xtw.WriteStartElement("a");
                        xtw.WriteAttributeString("href", "#warnings");
                        xtw.WriteString("Warnings");
                        xtw.WriteEndElement();
                        xtw.WriteString(".  Errors will cause your electronic file to be rejected by the filing agency and must be corrected prior to submitting your file.  Warnings, however, will not cause your file to be rejected and can be ignored.  Warnings are displayed in this report for your information only.");

                        errors[0].ToString();

                        //errors
                        WriteMessages(xtw, errors.Where(e => e.Severity == GALVADORErrorSeverity.Error).ToList(), "errors");

                        //warnings
                        WriteMessages(xtw, errors.Where(e => e.Severity == GALVADORErrorSeverity.Warning).ToList(), "warnings");
                    }

                    xtw.WriteEndElement();
                    xtw.WriteEndElement();

                    xtw.Close();

                    Logger.WriteToLog(@"Finished writing messages from writemessagesfile");
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Error writing messages");
                throw ex;
            }
        }

        /// <summary>
        /// The div's class and the anchor name both come from heading, so the "errors" and
        /// "warnings" headings pick up the matching CSS classes and the #errors and #warnings links
        /// in the intro.
        /// </summary>
        private void WriteMessages(XmlTextWriter xtw, List<GALVADORError> errorsOrWarnings, string heading)
        {
            xtw.WriteElementString("p", string.Empty);
            //anchor
            xtw.WriteStartElement("div");
            //heading
            xtw.WriteAttributeString("class", heading);
            xtw.WriteStartElement("a");
            xtw.WriteAttributeString("name", heading);
            xtw.WriteString(heading.ToUpper());
            xtw.WriteEndElement();
            xtw.WriteEndElement();

            if (errorsOrWarnings.Count == 0)
            {
                // The empty-section text is chosen by whether the heading contains "WARN",
                // compared in upper case.
                if (heading.ToUpper().IndexOf("WARN") != -1)
                {
                    xtw.WriteString(@"There were no warnings found in your electronic file.");
                }
                else
                {
                    xtw.WriteString(@"There were no errors found in your electronic file.");
                }
            }

            // The list element is written even when there are no messages, in which case it is
            // empty.
            xtw.WriteStartElement("ul");
            foreach (GALVADORError e in errorsOrWarnings)
            {
                xtw.WriteElementString("li", e.ToString());
            }
            xtw.WriteEndElement();

            //back to top
            xtw.WriteStartElement("p");
            // Links back to the "top" anchor written at the start of the body.
            xtw.WriteStartElement("a");
            xtw.WriteAttributeString("href", "#top");
            xtw.WriteString("Back to Top");
            xtw.WriteEndElement();
            xtw.WriteEndElement();
        }
	}
}
