using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;
using Syvetix.Registration;
using Syvetix.Registration.ServiceStackUtils.Clients;
using Syvetix.Registration.ServiceModels.CloudModels.ProductRegistration;
using Syvetix.GALVADOR;
using Syvetix.GSUtils;
using TalveNix.PeldaRelSpace;

namespace Syvetix.StandAloneFiler
{
	/// <summary>
	/// This is the run time E-File Wizard
	/// </summary>
	public class StandAloneFiler : System.Windows.Forms.Form
    {
        private static TalveNix.PeldaRelSpace.PeldaRelSoapClient _peldaRel;
        private Syvetix.WizardControl.WizardControl wizardControl;
        private System.ComponentModel.Container components = null;
        public static string AdvancedPassword;
        public static string PhiladelphiaAtlasJurisdiction = "US-PA-Philadelphia";
        #region properties and Init
        public static TalveNix.PeldaRelSpace.PeldaRelSoapClient peldaRel
        {
            get
            {
                if (_peldaRel == null)
                {
                    _peldaRel = new PeldaRelSoapClient();
                }
                return _peldaRel;
            }
        }
        static StandAloneFiler()
        {
            try
            {
                //init the gs service when we load up the first class, on the loading thread: under Mono a client
                //created on another thread at the same time as one here can fail reading its configuration
                InitPeldaRel();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error trying to init PeldaRel", ex);
            }
        }
        private static void InitPeldaRel()
        {
            _peldaRel = new PeldaRelSoapClient();
        }
        public StandAloneFilerFactory StandAloneFilerFactory
        {
            get
            {
                return standAloneFactory;
            }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Creates the wizard form.
        /// </summary>
        public StandAloneFiler()
        {
            InitializeComponent();

            // Set the help directory
            this.wizardControl.HelpPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Help Files";
        }
        /// <summary>
        /// Creates a new instance of the wizard without initializing its components.
        /// </summary>
        /// <param name="jurisdiction">Passed Jurisdiction</param>
        /// <param name="type">Passed Return Type</param>
        /// <param name="returnName">Passed Return Name</param>
        /// <param name="beginDate">The begin date of the reporting period</param>
        /// <param name="endDate">The end date of the reporting period</param>
        public StandAloneFiler(string jurisdiction, string type, string returnName, DateTime beginDate, DateTime endDate)
        {

        }

        /// <summary>
        /// Dispose of all resources used by the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StandAloneFiler));
            this.wizardControl = new Syvetix.WizardControl.WizardControl();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.DefaultButtonBackColor = System.Drawing.SystemColors.Control;
            this.wizardControl.DefaultButtonTextColor = System.Drawing.Color.Black;
            this.wizardControl.DefaultContentColor = System.Drawing.Color.White;
            this.wizardControl.DefaultDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.wizardControl.DefaultDescriptionFontColor = System.Drawing.Color.Black;
            this.wizardControl.DefaultDisplayButtons = new Syvetix.WizardControl.WizardButton[] {
        Syvetix.WizardControl.WizardButton.Back,
        Syvetix.WizardControl.WizardButton.Next,
        Syvetix.WizardControl.WizardButton.Cancel};
            this.wizardControl.DefaultHeadingColor = System.Drawing.Color.White;
            this.wizardControl.DefaultNavigationColor = System.Drawing.SystemColors.Control;
            this.wizardControl.DefaultPageLayout = Syvetix.WizardControl.WizardPageLayout.Horizontal;
            this.wizardControl.DefaultPercentSplit = 0.77;
            this.wizardControl.DefaultSecondaryColor = System.Drawing.Color.Empty;
            this.wizardControl.DefaultSecondaryImage = null;
            this.wizardControl.DefaultSplitBottomColor = System.Drawing.SystemColors.Control;
            this.wizardControl.DefaultSplitFadeColor = System.Drawing.Color.Empty;
            this.wizardControl.DefaultSplitTopColor = System.Drawing.SystemColors.Control;
            this.wizardControl.DefaultThumbnail = null;
            this.wizardControl.DefaultThumbnailOrientation = Syvetix.WizardControl.Orientation.Left;
            this.wizardControl.DefaultTitleFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wizardControl.DefaultTitleFontColor = System.Drawing.Color.Black;
            this.wizardControl.DefaultTitleImage = null;
            this.wizardControl.DefaultTopImage = null;
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.HelpAvailable = true;
            this.wizardControl.HelpPath = null;
            this.wizardControl.IndentSections = true;
            this.wizardControl.Location = new System.Drawing.Point(0, 0);
            this.wizardControl.Name = "wc";
            this.wizardControl.Size = new System.Drawing.Size(542, 386);
            this.wizardControl.TabIndex = 0;
            this.wizardControl.TopBarVisible = true;
            this.wizardControl.UseOldHelp = false;
            this.wizardControl.WizDescription = "label1";
            this.wizardControl.WizTitle = "label1";
            this.wizardControl.OnWizardQuit += new Syvetix.WizardControl.WizardFinishDelegate(this.wizardControl_OnWizardQuit);
            // 
            // StandAloneFiler
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(542, 386);
            this.Controls.Add(this.wizardControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "StandAloneFiler";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "E-File Wizard";
            this.ResumeLayout(false);
        }
        #endregion
        StandAloneFilerFactory standAloneFactory;
        StandAloneFilerWizardState standAloneWizardState;
        /// <summary>
        /// Returns the state for the wizard. The state is cached within the factory and only created once.
        /// This is a convenience method that will also take care of creating the factory cached in the
        /// wizard form class (if it doesn't already exist).
        /// </summary>
        /// <returns></returns>
        public WizardState GetState()
        {
            if (standAloneFactory == null)
            {
                //Since no initialization happened, someone hasn't called any of the init methods, but still needs the factory
                InitWizard();
            }

            return ((IWizardFactory)standAloneFactory).GetState();
        }
        /// <summary>
        /// Initialize the wizard process internally (mostly like the way things were originally setup).
        /// </summary>
        private void InitWizard()
        {
            if (standAloneFactory == null)
            {
                standAloneFactory = new StandAloneFilerFactory();
            }

            if (standAloneWizardState == null)
            {
                standAloneWizardState = (StandAloneFilerWizardState)((IWizardFactory)standAloneFactory).GetState();
            }

            if (standAloneWizardState.RegistrationInfo != null)
            {
                try
                {
                    AdvancedPassword = peldaRel.GetCompanyAdvancedPassword("SERVICE_PASSWORD_PLACEHOLDER", standAloneWizardState.RegistrationInfo.ParentCompanyID);
                }
                catch (Exception e)
                {
                    Logger.WriteToLog("Error getting advanced passward info from gs service", e);
                }
            }

            //Set up the theme
            wizardControl.Init(standAloneFactory);

            wizardControl.LookLikeDynamics2013();
            System.IO.Directory.SetCurrentDirectory(GeneralProperties.GSCCorePath);
            if (GeneralProperties.GlobalThemeInfo.ThumbnailLocation != null)
            {
                if (GeneralProperties.GlobalThemeInfo.ThumbnailLocation == string.Empty)
                {
                    this.wizardControl.DefaultThumbnail = null;
                }
                else
                {
                    try
                    {
                        this.wizardControl.DefaultThumbnail = new System.Drawing.Bitmap(System.Drawing.Image.FromFile(GeneralProperties.GlobalThemeInfo.ThumbnailLocation));
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteToLog(ex, "Error while setting the forms wizard's thumbnail.");
                    }
                }
            }


            if (GeneralProperties.GlobalThemeInfo.BackgroundImage != null && GeneralProperties.GlobalThemeInfo.BackgroundImage != string.Empty)
            {
                try
                {
                    this.wizardControl.DefaultTopImage = new System.Drawing.Bitmap(System.Drawing.Image.FromFile(GeneralProperties.GlobalThemeInfo.BackgroundImage));
                    this.wizardControl.DefaultSplitTopColor = Color.White;
                    this.wizardControl.DefaultSplitBottomColor = Color.Black;
                    wizardControl.DefaultSplitFadeColor = Color.Empty;
                }
                catch (Exception ex)
                {
                    Logger.WriteToLog(ex, "Error while setting the forms wizard's background image.");
                }
            }
        }
        #endregion

        #region Public Propoerties
        static double archiveCutOff = 10;
        public static double ArchiveCutOff
        {
            get { return archiveCutOff; }

            set
            {
                if (value < 0)
                {
                    archiveCutOff = 0;
                }
                else
                    archiveCutOff = value;
            }
        }
        #endregion

        public WizardPage InitFromEFile(string inputXML, SelectedReports userSelected, DateTime repDate, string companyName, RegistrationInfo ri)
        {
            DateTime reportingPeriodBeginDate = repDate.AddDays(1).AddYears(-1);
            if (userSelected != null)
            {
                if (userSelected.ReportingQuarterly)
                {
                    reportingPeriodBeginDate = repDate.AddDays(1).AddMonths(-3);
                }
                else if (userSelected.ReportingMonthly)
                {
                    reportingPeriodBeginDate = repDate.AddDays(1).AddMonths(-1);
                }
            }
            return InitFromEFile(inputXML, userSelected, reportingPeriodBeginDate, repDate, companyName, ri);
        }
        /// <summary>
        /// This method initializes the wizard from an E-File.
        /// </summary>
        /// <param name="inputXML">The input XML file.</param>
        /// <param name="userSelected">The object containing the options selected by the user in the web service.</param>
        /// <param name="reportingPeriodBeginDate">The begin date of the reporting period.</param>
        /// <param name="reportingPeriodEndDate">The end date of the reporting period.</param>
        /// <param name="ri">The registration information for the specified company.</param>
        /// <exception cref="FileNotFoundException">The inptuXML parameter contains a pointer to a file that doesn't exist.</exception>
        /// <exception cref="ArgumentNullException">The input parameter is null.</exception>
        public WizardPage InitFromEFile(string inputXML, SelectedReports userSelected, DateTime reportingPeriodBeginDate, DateTime reportingPeriodEndDate, string companyName, RegistrationInfo ri)
        {
            //If this method was called we know we already have the wizard created, so call the initialization procedure that
            //fills the form without cerating anything
            InitWizard();
            
            //Verify the parameters specified are not null
            if (ri == null)
            {
                throw new ArgumentNullException("Parameters cannot be null when initializing from the E-File Wizard.");
            }	//if parms not null

            //Check to see if the xml file exists
            if (!File.Exists(inputXML))
            {
                throw new FileNotFoundException("The input XML file does not exist.", inputXML);
            }	//if the input file exists

            //clear the from form flag
            this.standAloneWizardState.FromForm = false;
            //clear our new wizard indicator
            standAloneWizardState.NewWizard = false;

            //Build the filtered spec groups company has access to and that are valid based on the data and
            //that the user selected (only if the user's chosen someone to specify from). This code was mostly all along, but just needed to be
            //condensed down into one consistent spot.
            SpecGroupWS[] filteredGroups = GetFilteredSpecGroups(inputXML, userSelected, ri.ParentCompanyID);
            
            //Store the groups in Filing infos and save/put them into the Wizard Factory
            ArrayList al = new ArrayList();
            if (filteredGroups != null)
            {
                foreach (SpecGroupWS sgws in filteredGroups)
                {
                    if (sgws != null)
                    {
                        FilingInfo fi = new FilingInfo(sgws);
                        fi.InputXML = inputXML;
                        fi.RegistrationInfo = ri;
                        fi.RepDate = reportingPeriodEndDate;
                        fi.ActualCompanyName = companyName;
                        al.Add(fi);
                    }
                }
            }	//if spec groups found
            standAloneWizardState.FilingInfos = al;

            //Initialize the xmldataprovider
            byte[] inputXmlBytes = File.ReadAllBytes(inputXML);
            XmlDataProvider xmlDataProvider = new XmlDataProvider(inputXmlBytes);
            xmlDataProvider.ConvertOldLocalsToGALVADORLocals();

            try
            {
                xmlDataProvider.AlterForPaAct32();
            }
            catch (UnrecognizedPSDException e)
            {
                var unrecognizedPSDWarningForm = new InvalidPSDCodeWarning(e.UnrecognizedPSDDetails);
                unrecognizedPSDWarningForm.ShowDialog();
            }
            catch (Exception e)
            {
                if (e.InnerException is UnrecognizedPSDException)
                {
                    Logger.WriteToLog("Detected an UnrecognizedPSDException in the inner exception coming out of alter for act 32: showing the psdwarningform.");
                    var unrecognizedPSDException = e.InnerException as UnrecognizedPSDException;
                    var unrecognizedPSDWarningForm = new InvalidPSDCodeWarning(unrecognizedPSDException.UnrecognizedPSDDetails);
                    unrecognizedPSDWarningForm.ShowDialog();
                }
                else
                {
                    //if we don't know what they're trying to do, throw it when they have act 32 data
                    if (userSelected == null)
                    {
                        if (xmlDataProvider.HasAnnualAct32Data || xmlDataProvider.HasMonthlytAct32Data || xmlDataProvider.HasQuarterlyAct32Data)
                        {
                            throw;
                        }
                    }
                    else if (userSelected.MonthlyLocal || userSelected.LocalW2 && (userSelected.ReportingQuarterly || userSelected.ReportingAnnual && xmlDataProvider.HasAnnualAct32Data))
                    {
                        //the user selected to file act 32, so throw the error so it can be dealt with
                        throw;
                    }
                    Logger.WriteToLog("An error occurred while altering XML for ACT32. User didn't select to file act 32 so I'm logging and moving on", e);
                }
            }

            List<AtlasEFiling> atlasEFilings = null;
            if (userSelected == null)
            {
                atlasEFilings = GetValidEFilingsToBuild(xmlDataProvider, ri);
                foreach (AtlasEFiling eFiling in atlasEFilings)
                {
                    eFiling.InputXml = inputXML;
                }
            }
            else
            {
                atlasEFilings = GetValidEFilingsToBuild(xmlDataProvider, ri, userSelected, reportingPeriodBeginDate, reportingPeriodEndDate);
            }

            //Store teh data in the factory now
            standAloneWizardState.ReportingPeriodBeginDate = reportingPeriodBeginDate;
            standAloneWizardState.ReportingPeriodEndDate = reportingPeriodEndDate;
            standAloneWizardState.XmlDataProvider = xmlDataProvider;
            standAloneWizardState.XmlFile = inputXML;
            standAloneWizardState.AtlasEFilings = atlasEFilings;
            standAloneWizardState.RegistrationInfo = ri;

            //Get the first Page and return it (so web service knows what to load on their form), anything else that needs to be done, the web service will do the rest
            if (standAloneFactory != null)
            {
                return ((IWizardFactory)standAloneFactory).GetFirst();
            }
            else return null;
        }

        /// <summary>
        /// This method initializes the wizard for the new build process.
        /// </summary>
        /// <param name="inputXml">The input XML file.</param>
        /// <param name="ri">The registration information for the specified company.</param>
        /// <exception cref="ArgumentNullException">The input parameter is null.</exception>        
        public WizardPage InitForNewBuild(string inputXml, int atlasID, string submissionType,
                                          string jurisdiction, string type, string returnName,
                                          string agencyName, DateTime dueDate, DateTime reportingBeginDate, DateTime reportingEndDate,
                                          string companyName, RegistrationInfo ri, object[] otherInfo)
        {
            //If this method was called we know we already have the wizard created, so call the 
            //initialization procedure that fills the form without creating anything
            InitWizard();

            //Verify the parameters specified are not null
            if (ri == null)
            {
                throw new ArgumentNullException("Parameters cannot be null when initializing from the E-File Wizard.");
            }	//if parms not null

            //clear the from form flag
            this.standAloneWizardState.FromForm = false;
            //set our new wizard indicator
            standAloneWizardState.NewWizard = true;

            standAloneWizardState.XmlFile = inputXml;
            standAloneWizardState.AtlasID = atlasID; 
            standAloneWizardState.SubmissionType = submissionType;
            standAloneWizardState.Jurisdiction = jurisdiction;
            standAloneWizardState.Type = type; 
            standAloneWizardState.ReturnName = returnName; 
            standAloneWizardState.AgencyName = agencyName; 
            standAloneWizardState.DueDate = dueDate;
            standAloneWizardState.ReportingPeriodBeginDate = reportingBeginDate; 
            standAloneWizardState.ReportingPeriodEndDate = reportingEndDate; 
            standAloneWizardState.CompanyName = companyName;
            standAloneWizardState.RegistrationInfo = ri;
            standAloneWizardState.OtherSubmissionInfo = otherInfo;

            //Get the first Page and return it (so web service knows what to load on their form), anything else that needs to be done, the web service will do the rest
            if (standAloneFactory != null)
              return ((IWizardFactory)standAloneFactory).GetFirst();
            else return null;
        }

        public WizardPage InitForNewBuild(string inputXml, int atlasID, string submissionType,
                                          string jurisdiction, string type, string returnName,
                                          string agencyName, DateTime dueDate, DateTime reportingBeginDate, DateTime reportingEndDate,
                                          string companyName, RegistrationInfo ri)
        {
            return InitForNewBuild(inputXml, atlasID, submissionType, jurisdiction, type, returnName, agencyName, dueDate,
                reportingBeginDate, reportingEndDate, companyName, ri, null);
        }
        /// <summary>
        /// Invokes the form to submit a set of electronic filings (e.g new build prcess).
        /// </summary>
        /// <param name="regInfo">The RegInfo for the relevant company</param>
        /// <param name="directory">The directory holding the electronic filings</param>
        /// <seealso cref="StandAloneFiler.InitForNewBuild"/>
        public static void DisplaySubmissionWizardWithBuildResult(RegistrationInfo regInfo, string directory)
        {
            SubmitterWizard submissionForm = new SubmitterWizard(regInfo, directory);
            submissionForm.LookLikeDynamics2013();
            try
            {
                submissionForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error displaying Submitter Wizard.", ex);
                throw new UserFriendlyException("An unexpected error occurred displaying the Submitter Wizard.", ex);
            }
        }
        #region Other Constructors (wizards most likely, all these should be obsolete! (or moved here so we dont call old methods))
        /// <summary>
        /// This method initializes the wizard to display a history from the specified directory.
        /// </summary>
        /// <param name="directory">The directory to get the history from.</param>
        /// <exception cref="UserFriendlyException">An error occurred displaying the history wizard.</exception>
        public static void DisplaySubmissionWizardFrom(string directory)
        {
            DisplaySubmissionWizardFrom(directory, null);
        }

        /// <summary>
        /// This method initializes the wizard to display a history from the specified directory.
        /// </summary>
        /// <param name="directory">The directory to get the history from.</param>
        /// <exception cref="UserFriendlyException">An error occurred displaying the history wizard.</exception>
        public static void DisplaySubmissionWizardFrom(string directory, RegistrationInfo ri)
        {
            if (directory == null || !Directory.Exists(directory))
            {
                throw new UserFriendlyException("The directory specified to view history from does not exist.  Unable to continue.");
            }	//if the specified directory is not valid

            if (!directory.Trim().EndsWith("\\"))
                directory = directory.Trim() + "\\";

            FilingInfo fi = null;
            if (!File.Exists(directory + "fi.dat"))
            {
                Logger.WriteToLog("No serialized history file found for " + directory);
                throw new UserFriendlyException("Information required to view history could not be found.  Unable to continue.");

            }	//if the fi.dat file does not exist

            fi = GetSerializedFilingInfo(directory);
            FileBuilder.FillMediaLabel(fi);
            FileBuilder.FillTransmittalInfos(fi);
            if (fi == null)
            {
                Logger.WriteToLog("Unable to deserialize the history file in " + directory + ".");
                throw new UserFriendlyException("History information can not be displayed.  No valid history information was found.");
            }	//if we could not deserialize the object

            //We need to tell the form we are only using it to review history, therefore we are setting the
            //from history flag to true
            fi.FromHistory = true;

            SubmitterWizard submissionForm = new SubmitterWizard(fi, ri, null);
            submissionForm.LookLikeDynamics2013();
            try
            {
                submissionForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error displaying Submitter Wizard.", ex);
                throw new UserFriendlyException("An unexpected error occurred displaying the Submitter Wizard.", ex);
            }
        }

        /// <summary>
        /// This method displays the rebuilds the history from the specified directory.
        /// </summary>
        /// <param name="directory">The directory that houses all the necesarry information to successfully perform a rebulid.</param>
        /// <exception cref="UserFriendlyException">An error occurred displaying the history wizard.</exception>
        /// <remarks>The following information must be present in the specified directory for a history rebuild to work properly: Serialized FilingInfo (fi.dat), out.xml.</remarks>
        /// <exception cref="UserFriendlyException">The rebuild could not successfully occur and therefore has been aborted.  The reason this was thrown should should be displayable in a message box.</exception>
        public static void RebuildFrom(string directory, RegistrationInfo defaultRegistrationInfo)
        {
            if (directory == null || !Directory.Exists(directory))
            {
                throw new UserFriendlyException("The directory specified to view history from does not exist.  Unable to continue.");
            }	//if the specified directory is not valid

            if (!directory.Trim().EndsWith("\\"))
                directory = directory.Trim() + "\\";

            if (!File.Exists(directory + "fi.dat"))
            {
                Logger.WriteToLog("No serialized history file found for " + directory);
                throw new UserFriendlyException("Information required to view history could not be found.  Unable to continue.");
            }	//if the fi.dat file does not exist


            if (!File.Exists(directory + "xml.tmp"))
            {
                Logger.WriteToLog("No out.xml file found in " + directory);
                throw new UserFriendlyException("Unable to rebuild from a previous session.  The information extracted in a previous run could not be found.");
            }



            FilingInfo fi = GetSerializedFilingInfo(directory);
            FileBuilder.FillMediaLabel(fi);
            FileBuilder.FillTransmittalInfos(fi);
            if (fi == null)
            {
                Logger.WriteToLog("Unable to deserialize the history file in " + directory + ".");
                throw new UserFriendlyException("History information can not be displayed.  No valid history information was found.");
            }	//if we could not deserialize the object

            //We need to tell the form that we are only using it to review history, therefore we are setting the
            //FromHistory flag to true
            fi.FromHistory = true;

            if (fi.RegistrationInfo == null)
            {
                fi.RegistrationInfo = defaultRegistrationInfo;
            }

            try
            {
                Crypto.DeCompRess(directory + "xml.tmp", directory + "out.xml");

                //Added to account for transmittal file related bugs where we accidentally compress out.xml twice.
                try
                {
                    byte[] read = new byte[1];
                    using (var filestream = new FileStream(directory + "out.xml", FileMode.Open))
                    {
                        filestream.Read(read, 0, 1);
                    }
                    if (read[0] != '<')
                    {
                        Logger.WriteToLog("Dual Compression detected.");
                        Crypto.DeCompRess(directory + "out.xml", directory + "out.xml");
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteToLog(ex, "Error while checking for dual-compression.");
                }

            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Unable to unzip the out.xml file in " + directory + ".", ex);
                throw new UserFriendlyException("The previously extracted data could not be uncompressed in order to rebuild.  Unable to continue.");
            }

            fi.InputXML = directory + "out.xml";

            StandAloneFiler wiz = new StandAloneFiler();
            //Set up the Wizard Factory
            wiz.InitWizard();
            StandAloneFilerWizardState wfy = (StandAloneFilerWizardState)wiz.GetState();
            wfy.FromForm = false;

            ArrayList filings = new ArrayList();
            filings.Add(fi);
            wfy.FilingInfos = filings;

            try
            {
                wiz.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error displaying SAF Wizard.", ex);
                throw new UserFriendlyException("An unexpected error occurred displaying the Submitter Wizard.", ex);
            }
        }

        /// <summary>
        /// This method builds up an E-File Wizard based off an edit file.
        /// </summary>
        /// <param name="file">The file to build the e-file off of.</param>
        /// <exception cref="UserFriendlyException">If an error occurs the edit file won't be opened in the E-File Wizard.</exception>
        /// <remarks>The reporting period and contact information are not stored in the file and therefore the user will have to specify that information prior to generating the final output or adding the file to the queue.</remarks>
        public static void BuildEditFile(string file, RegistrationInfo regInfo)
        {
            if (file == null || !File.Exists(file))
            {
                throw new UserFriendlyException("The specified edit file to view history from does not exist.  Unable to continue.");
            }	//if the specified directory is not valid

            if (regInfo == null)
            {
                throw new UserFriendlyException("No registration information was specified in order to view history from the specified edit file.  Unable to continue.");
            }	//if no registration information was specified

            string tempFile = Path.GetTempFileName();
            //Decrypt it (try the new and old encryption)
            try
            {
                byte[] content = File.ReadAllBytes(file);
                SyveTix.Utils.Decrypt64(content, regInfo.RegistrationKey, tempFile);
            }
            catch (Exception)
            {
                try
                {
                    SyveTix.Utils.Decrypt64(file, "", tempFile);
                }
                catch (Exception ex)
                {
                    //try to determine if the file is already xml (which is what it will be in new versions)
                    byte[] readChar = new byte[1];
                    using (FileStream fs = new FileStream(file, FileMode.Open))
                    {
                        fs.Read(readChar, 0, 1);
                    }
                    if (readChar[0] == '<')
                    {
                        File.Copy(file, tempFile, true);
                        Logger.WriteToLog(ex, "I believe this merged file is non-encrypted");
                    }
                    else
                    {

                        Logger.WriteToLog(ex, "Error decrypting merged file: " + file);
                        throw new Exception("Unable to decrypt the specified merged file.", ex);
                    }
                    
                }
            }

            FilingInfo fi = new FilingInfo();
            fi.FromHistory = true;
            fi.AdvancedMode = true; //{New} advanced mode is only used when we're building from an Edit file
            fi.EditFile = file;
            fi.RegistrationInfo = regInfo;
            fi.ContactInfo = new ContactInfo();
            int specId = -1;
            FillFromEdit(tempFile, fi, out specId);

            if (specId == -1)
            {
                Logger.WriteToLog("No spec id found in merged file.");
                throw new Exception("Required information was not found in the saved edit file.");
            }	//if we couldn't figure out the Spec ID to use

            try
            {
                SpecInfoWS si = new SpecInfoWS();
                si.SpecID = specId;

                SpecGroupWS[] sgws = peldaRel.GetSpecGroups("SERVICE_PASSWORD_PLACEHOLDER", new SpecInfoWS[] { si });
                fi.SpecGroup = (sgws != null && sgws.Length > 0 ? new SpecGroup(sgws[0]) : null);

            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Error retrieving grouping information for Spec ID:" + specId.ToString());
                throw new Exception("Unable to retrieve required information from Syvetix' servers.", ex);
            }

            StandAloneFiler wiz = new StandAloneFiler();
            //Set up the Wizard Factory
            wiz.InitWizard();
            StandAloneFilerWizardState wfy = (StandAloneFilerWizardState)wiz.GetState();
            wfy.RegistrationInfo = regInfo;

            ArrayList filings = new ArrayList();
            filings.Add(fi);
            wfy.FilingInfos = filings;

            try
            {
                wiz.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error displaying SAF Wizard.", ex);
                throw new UserFriendlyException("An unexpected error occurred displaying the Submitter Wizard.", ex);
            }

        }

        public static void ReBuildFromXML(string file, RegistrationInfo regInfo)
        {
            if (file == null || !File.Exists(file))
            {
                throw new UserFriendlyException("The file specified to does not exist.  Unable to rebuild data.");
            }	//if the specified directory is not valid

            SpecGroupWS[] filteredGroups = GetFilteredSpecGroups(file, null, regInfo.ParentCompanyID);

            FilingInfo tempFile = new FilingInfo();
            FillFromXML(file, tempFile);

            //Store the groups in Filing infos and save/put them into the Wizard Factory
            ArrayList fis = new ArrayList();
            if (filteredGroups != null)
            {
                foreach (SpecGroupWS sgws in filteredGroups)
                {
                    if (sgws != null)
                    {
                        FilingInfo fi = new FilingInfo(sgws);
                        fi.InputXML = file;
                        fi.RegistrationInfo = regInfo;
                        fi.RepDate = tempFile.RepDate;
                        fi.ContactInfo = tempFile.ContactInfo;
                        fi.ActualCompanyName = tempFile.ActualCompanyName;
                        fis.Add(fi);
                    }
                }
            }	//if spec groups found

            StandAloneFiler wiz = new StandAloneFiler();
            //Set up the Wizard Factory
            wiz.InitWizard();
            StandAloneFilerWizardState wfy = (StandAloneFilerWizardState)wiz.GetState();
            wfy.FromForm = false;
            wfy.FilingInfos = fis;

            wfy.RegistrationInfo = regInfo;
            wfy.NewWizard = false;
            
            //Initialize the xmldataprovider
            byte[] inputXmlBytes = File.ReadAllBytes(file);
            XmlDataProvider xmlDataProvider = new XmlDataProvider(inputXmlBytes);

            List<AtlasEFiling> atlasEFilings = wiz.GetValidEFilingsToBuild(xmlDataProvider, regInfo);

            //Store teh data in the factory now
            wfy.XmlDataProvider = xmlDataProvider;
            wfy.XmlFile = file;
            wfy.AtlasEFilings = atlasEFilings;

            try
            {
                wiz.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error displaying SAF Wizard.", ex);
                throw new UserFriendlyException("An unexpected error occurred displaying the Submitter Wizard.", ex);
            }
        }

        public WizardPage InitFromForms(string taxtype, string subtype, DateTime repDate, Stream memsource,
            RegistrationInfo ri)
        {
            if (memsource == null)
            {
                throw new ArgumentNullException(
                    "The input stream cannot be null.  Please provide a valid stream containing an unencrypted FormsLite GSF file.");
            } //if |mem is null

            //If this method was called we know we already have the wizard created, so call the
            //initialization procedure that fills the form without cerating anything
            InitWizard();

            standAloneWizardState.FromForm = true;

            standAloneWizardState.RegistrationInfo = ri;

            //Initialize the filing info
            FilingInfo fi = new FilingInfo();

            //Store the registration information
            fi.RegistrationInfo = ri;

            //Store the Reporting Date
            fi.RepDate = repDate;

            //Store the SpecGroup
            try
            {
                fi.SpecGroup = new SpecGroup(peldaRel.GetFormSpecGroup("SERVICE_PASSWORD_PLACEHOLDER", taxtype));
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "Unable to retrieve data from Syvetix servers.  Try again and if the problem persists, please contact technical support.",
                    ex);
            }

            //Store the input xml
            fi.InputXML = WriteXml(memsource, fi);

            standAloneWizardState.FilingInfos = new ArrayList();
            standAloneWizardState.FilingInfos.Add(fi);

            //Get the first Page and return it (so web service knows what to load on their form), anything else that needs to be done, the web service will do the rest
            if (standAloneFactory != null)
                return ((IWizardFactory)standAloneFactory).GetFirst();
            else return null;
        }

        public void InitForGeneric(string file, RegistrationInfo regInfo)
        {

            if (file == null || !File.Exists(file))
            {
                throw new UserFriendlyException("The file specified to does not exist.  Unable to rebuild data.");
            }	//if the specified directory is not valid

            SpecGroupWS[] filteredGroups = GetFilteredSpecGroups(file, null, regInfo.ParentCompanyID);

            FilingInfo tempFile = new FilingInfo();
            FillFromXML(file, tempFile);

            //Store the groups in Filing infos and save/put them into the Wizard Factory
            ArrayList fis = new ArrayList();
            if (filteredGroups != null)
            {
                foreach (SpecGroupWS sgws in filteredGroups)
                {
                    if (sgws != null)
                    {
                        FilingInfo fi = new FilingInfo(sgws);
                        fi.InputXML = file;
                        fi.RegistrationInfo = regInfo;
                        fi.RepDate = tempFile.RepDate;
                        fi.ContactInfo = tempFile.ContactInfo;
                        fi.ActualCompanyName = tempFile.ActualCompanyName;
                        fis.Add(fi);
                    }
                }
            }	//if spec groups found

            StandAloneFiler wiz = this;
            //Set up the Wizard Factory
            wiz.InitWizard();

            StandAloneFilerWizardState wfy = (StandAloneFilerWizardState)wiz.GetState();

            //Initialize the xmldataprovider
            byte[] inputXmlBytes = File.ReadAllBytes(file);
            XmlDataProvider xmlDataProvider = new XmlDataProvider(inputXmlBytes);

            List<AtlasEFiling> atlasEFilings = wiz.GetValidEFilingsToBuild(xmlDataProvider, regInfo);

            //Store the data in the factory now
            wfy.XmlDataProvider = xmlDataProvider;
            wfy.XmlFile = file;
            wfy.AtlasEFilings = atlasEFilings;
            wfy.FromForm = false;
            wfy.FilingInfos = fis;
            wfy.RegistrationInfo = regInfo;
        }
        #endregion

        #region Wizard Portion Methods (should likely not exist in the web service!)
        /*
         * The following methods aid in the portion-based processing of the SAF wizard.
         */
        public WizardPage GetNextPageOfPortion(string curpageid)
        {
            if (standAloneFactory == null)
            {
                return null;
            }
            WizardPage page = ((IWizardFactory)standAloneFactory).GetNext(curpageid);

            return page;
        }
        #endregion

        #region Serialization Functions
        
        #region Get Stuff (should likely be moved to our serialization/read/write helper?
        /// <summary>
        /// Reads the serialized filing info (fi.dat) from the specified history directory.  Older history versions are
        /// converted into the current filing info.
        /// </summary>
        /// <param name="directory">The history directory holding the fi.dat file.</param>
        /// <returns><c>FilingInfo</c> read from the file or null if it could not be deserialized.</returns>
        public static FilingInfo GetSerializedFilingInfo(string directory)
        {
            FilingInfo fi = null;
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                try
                {
                    using (FileStream stream = File.OpenRead(Path.Combine(directory, "fi.dat")))
                    {
                        object deserialized = formatter.Deserialize(stream);
                        fi = (FilingInfo)deserialized;
                    }
                }
                catch (Exception versionEx)
                {
                    if (versionEx.Message.IndexOf("Version") != -1)
                    {
                        Logger.WriteToLog("Incompatible history version.  Trying to serialize it into the old filing/registration objects.", versionEx);
                        BinaryFormatter oldFormatter = new BinaryFormatter();
                        try
                        {
                            using (FileStream oldStream = File.OpenRead(directory + "fi.dat"))
                            {
                                VersionConfigToNamespaceAssemblyObjectBinder binder = new VersionConfigToNamespaceAssemblyObjectBinder();
                                binder.FilingInfoType = typeof(OldFilingInfo);
                                oldFormatter.Binder = binder;
                                object deserialized = oldFormatter.Deserialize(oldStream);
                                OldFilingInfo oldFilingInfo = (OldFilingInfo)deserialized;
                                fi = new FilingInfo(oldFilingInfo);
                                string companyDirectory = Path.GetDirectoryName(Path.GetDirectoryName(directory));
                                string companyName = Path.GetFileName(companyDirectory);
                                fi.RegistrationInfo.TheirCompanyName = companyName;
                            }
                        }
                        catch (Exception oldVersionEx)
                        {
                            if (oldVersionEx.Message.IndexOf("Version") != -1)
                            {
                                Logger.WriteToLog("Incompatible history version again.  Trying to serialize it into the older filing/registration objects.", oldVersionEx);
                                using (FileStream olderStream = File.OpenRead(directory + "fi.dat"))
                                {
                                    VersionConfigToNamespaceAssemblyObjectBinder binder = new VersionConfigToNamespaceAssemblyObjectBinder();
                                    binder.FilingInfoType = typeof(OlderFilingInfo);
                                    oldFormatter.Binder = binder;
                                    object deserialized = oldFormatter.Deserialize(olderStream);
                                    OlderFilingInfo olderFilingInfo = (OlderFilingInfo)deserialized;
                                    fi = new FilingInfo(olderFilingInfo);
                                    string companyDirectory = Path.GetDirectoryName(Path.GetDirectoryName(directory));
                                    string companyName = Path.GetFileName(companyDirectory);
                                    fi.RegistrationInfo.TheirCompanyName = companyName;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "An error occurred deserializing the history file in " + directory);
            }
            return fi;
        }

        /// <summary>
        /// This method fills the tempfile.xml file with the xml specified in the inputxml variable.
        /// </summary>
        /// <param name="input">The input stream contianing the xml syloution file.</param>
        /// <param name="fi">The filing info object created for the specific company.</param>
        /// <returns><c>String</c> representing the path to output.xml otherwise an exception is thrown.</returns>
        /// <exception cref="ArgumentNullException">The input stream was null.</exception>
        /// <exception cref="Exception">This error can occur for a number of different reasons.  Errors that may occur can be access problems, invalid directory structures, permissions issues, etc.  Check the log file for more details.</exception>
        /// <remarks>Areas that may throw exceptions:
        ///		1) create directores
        ///		2) write xml file in temp directory
        ///		Both will make little difference to the wizard, so when called, the appropriate graceful close actions should be taken care of, in this case, close the progress bar go to the first page and inform the user.
        /// </remarks>
        private string WriteXml(Stream input, FilingInfo fi)
        {
            string output = fi.OutputDirectory + "out.xml";	//store to output path

            //check to see if a directory with the specified name already exists
            if (!Directory.Exists(fi.OutputDirectory))
            {
                try
                {
                    Directory.CreateDirectory(fi.OutputDirectory);
                }
                catch (System.UnauthorizedAccessException uaEx)
                {
                    Logger.WriteToLog(uaEx, "No permissions to create the directory " + fi.OutputDirectory);
                    throw new UserFriendlyException("The user currently logged in does not have the required permissions in order to create directories.  Please contact your IT Director to enable these permissions before continuing.");
                }
                catch (Exception ex)
                {
                    Logger.WriteToLog(ex, "Could not create output directory " + fi.OutputDirectory);
                    throw new UserFriendlyException("Unable to create the directory structure necessary to continue.");
                }
            }	//if output directory doesnt exist

            XmlTextReader tr = new XmlTextReader(input);
            tr.XmlResolver = null;
            XmlTextWriter tw = new XmlTextWriter(output, System.Text.Encoding.ASCII);
            tw.WriteRaw("<?xml version=\"1.0\" encoding=\"us-ascii\"?>");
            bool isFormset = false;


            while (tr.Read())
            {
                switch (tr.NodeType)
                {
                    case XmlNodeType.Element:
                        if (tr.Name.ToUpper() == "FORMSET")
                        {
                            isFormset = true;
                        }
                        else
                        {
                            isFormset = false;
                        }

                        tw.WriteStartElement(tr.Name);
                        bool isempty = tr.IsEmptyElement;

                        if (tr.MoveToFirstAttribute())
                        {
                            do
                            {
                                if (tr.Name != "xmlns")
                                {

                                    if (isFormset)
                                    {
                                        if (tr.Name.ToUpper() == "REPORTINGDATE")
                                        {
                                            try
                                            {
                                                fi.RepDate = DateTime.Parse(tr.Value);
                                            }
                                            catch { }
                                        }
                                        else if (tr.Name.ToUpper() == "COMPANYNAME")
                                            fi.ActualCompanyName = tr.Value;
                                    }
                                    tw.WriteAttributeString(tr.Name, tr.Value);
                                }
                            }
                            while (tr.MoveToNextAttribute());
                        }

                        if (isempty)
                        {
                            tw.WriteEndElement();
                        }

                        break;
                    case XmlNodeType.CDATA:
                        tw.WriteCData(tr.Value);
                        break;
                    case XmlNodeType.EndElement:
                        tw.WriteEndElement();
                        break;
                    case XmlNodeType.EntityReference:
                        tw.WriteEntityRef(tr.Name);
                        break;
                    case XmlNodeType.ProcessingInstruction:
                        tw.WriteProcessingInstruction(tr.Name, tr.Value);
                        break;
                    case XmlNodeType.Text:
                        tw.WriteString(tr.Value);
                        break;
                    case XmlNodeType.Comment:
                        tw.WriteComment(tr.Value);
                        break;
                }	//switch node type
            }	//while it reads

            tw.Close();
            tr.Close();
            return output;
        }
        #endregion

        #endregion

        #region Event Handlers
        private void wizardControl_OnWizardQuit(object sender, WizardButton lastbutton)
        {
            Close();
        }
        #endregion

        #region Statics
        /// <summary>
        /// Gets the spec group filters from an input XML file.  This method loads the file, iterates through the elements to see which tax types are used and stores them in a SpecGroupFilter object to ensure we only get back the relevant spec groups.
        /// </summary>
        /// <param name="inputXML">The full path to the input XML file.</param>
        /// <returns><c>SpecGroupFilters.</c> object to be used to create the specgroup.</returns>
        private static SpecGroupFilters GetSpecGroupFilters(string inputXML, SelectedReports userSelected)
        {
            if (!File.Exists(inputXML))
            {
                return null;
            }	//if the file doesn't exist

            //Store the reporting date as well as the filters (because we'll need the reporting date to validate that file
            //We can generate locals)
            SpecGroupFilters filters = new SpecGroupFilters();

            XmlTextReader tr = new XmlTextReader(inputXML);
            tr.XmlResolver = null;
            string state = null;

            while (tr.Read())
            {
                if (tr.NodeType == XmlNodeType.Element)
                {
                    switch (tr.Name.ToUpper())
                    {
                        case "FEDERALWAGES":
                            try
                            {
                                if (userSelected == null || (ValueGreaterZero(tr.GetAttribute("Value")) && userSelected.FederalW2))
                                {
                                    filters.AddFilter("W2", "US");
                                }
                            }
                            catch { }
                            break;
                        case "STATEW2":
                            if (userSelected != null && !userSelected.StateW2)
                            {
                                break;
                            }	//if tgheuser didn't select to use state w2 data break out
                            state = tr.GetAttribute("State");
                            break;
                        case "CANADAT4":
                            if (userSelected != null)
                                break;
                            filters.AddFilter("T4", "CAN");
                            break;
                        case "CANADAT4A":
                            if (userSelected != null)
                                break;
                            filters.AddFilter("T4A", "CAN");
                            break;
                        case "PUERTORICOWAGES":
                        case "PEURTORICOCOMMISIONS":
                        case "PUERTORICOALLOWANCES":
                        case "PUERTORICOTIPS":
                            if (userSelected != null && !userSelected.FederalW2)
                            {
                                break;
                            }	//if the user didn't select to use federal w2 data break out
                            filters.AddFilter("W2", "PR");
                            break;

                        case "ANNUALSTATEWAGES":
                        case "QUARTERLYSTATEWAGES":
                            if (userSelected != null && (!ValueGreaterZero(tr.GetAttribute("Value")) || !userSelected.StateW2))
                            {
                                break;
                            }	//if tgheuser didn't select to use state w2 data break out
                            filters.AddFilter("W2", state);
                            filters.AddFilter("OtherDeduction", state);
                            break;

                        case "COMPANY8027INFO":
                            filters.AddFilter("8027", "US");
                            break;

                        case "SUTA":
                            if (userSelected != null && (!userSelected.SUTA && !userSelected.MonthlySUTA))
                            {
                                break;
                            }
                            state = tr.GetAttribute("State");
                            filters.AddFilter("SUTA", state);
                            filters.AddFilter("Misc", "CER");
                            filters.AddFilter("Misc", "ADP");
                            break;
                        case "PERIODSUTAWAGES":
                            if (!ValueGreaterZero(tr.GetAttribute("Value")) || (userSelected != null && !userSelected.MonthlySUTA))
                            {
                                break;
                            }	//if the user didn't select to use monthly suta data break out
                            filters.AddFilter("MonthlySUTA", state);
                            break;
                        case "QUARTERLYSUTAWAGES":
                        case "ANNUALSUTAWAGES":
                        case "QUARTERLYTAXABLEWAGES":
                        case "ANNUALTAXABLEWAGES":
                            if (userSelected != null && (!ValueGreaterZero(tr.GetAttribute("Value")) || !userSelected.SUTA))
                            {
                                break;
                            }	//if the user didn't select to use suta data break out
                            filters.AddFilter("SUTA", state);
                            break;

                        case "COMPANYCONTRIBUTION401KINFO":
                        case "CONTRIBUTION401K":
                            if (userSelected != null && !userSelected._401K)
                            {
                                break;
                            }	//if the user didn't select to use 401k data break out
                            state = tr.GetAttribute("Type");
                            filters.AddFilter("401k", state);
                            break;
                        


                        case "MONTHLYLOCALWAGES":
                            if (userSelected != null && (!userSelected.LocalW2))
                            {
                                break;
                            }
                            break;
                        case "LOCALW2":
                            if (userSelected != null && (!userSelected.LocalW2))
                            {
                                break;
                            }	//if the user didn't select to use local w2 data break out
                            state = tr.GetAttribute("LocalCode");
                            //We don't file with Ohio or Pennsylvania cities (except philadelphia w/PGH3511), so don't build the certs for them
                            if (state.StartsWith("US-PA-") || state.StartsWith("US-OH-"))
                                break;
                            filters.AddFilter("LocalW2", state);
                            break;
                        case "LOCALOTHER":
                            if (userSelected != null && (!userSelected.LocalOther))
                            {
                                break;
                            }	//if the user didn't select to use state local other data break out
                            state = tr.GetAttribute("LocalCode");
                            //We don't file with Ohio or Pennsylvania cities (except philadelphia w/PGH3511), so don't build the certs for them
                            if (state.StartsWith("US-PA-") || state.StartsWith("US-OH-"))
                                break;
                            filters.AddFilter("LocalW2", state);
                            break;
                        case "COMPANYLOCALW2INFO":
                            if (userSelected != null && (!userSelected.LocalW2))
                            {
                                break;
                            }	//if the user didn't select to use local w2 data break out
                            state = tr.GetAttribute("LocalCode");
                            break;
                        case "COMPANY941INFO":
                            if (userSelected != null && !userSelected._941)
                            {
                                break;
                            }
                            filters.AddFilter("94x", "941");
                            filters.AddFilter("94x", "US");
                            break;


                        case "COMPANY940INFO":
                            if (userSelected != null && !userSelected._940)
                            {
                                break;
                            }
                            filters.AddFilter("94x", "940");
                            filters.AddFilter("94x", "US");
                            break;


                        case "COMPANYNEWHIREINFO":
                            if (userSelected != null && !userSelected.NewHireMultiState)
                            {
                                break;
                            }	//if the user didn't select to use new hire data break out
                            break;

                        case "COMPANYSSNVINFO":
                            if (userSelected != null && !userSelected.SSNV)
                            {
                                break;
                            }	//if the user didn't select to use ssnv data break out
                            filters.AddFilter("EVS", "ALL");
                            break;
                        case "FORM1099":
                            if (userSelected != null && !userSelected._1099)
                            {
                                break;
                            }
                            filters.AddFilter("1099", tr.GetAttribute("Type"));
                            break;
                        case "COMPANYMULTIWORKSITEINFO":
                        case "COMPANYWORKSITEINFO":
                        case "WORKSITE":
                            if (userSelected != null && !userSelected.MultipleWorksite)
                            {
                                break;
                            }
                            filters.AddFilter("MultipleWorksite", "BLS");
                            break;
                        case "CURRENTEMPLOYMENTSTATISTICS":
                            filters.AddFilter("CES", "BLS");
                            break;
                        case "OTHERDEDUCTION":
                            filters.AddFilter("OtherDeduction", tr.GetAttribute("OtherDeductionCode"));
                            break;
                        case "CONTRACT":
                            filters.AddFilter("Contractors", tr.GetAttribute("State"));
                            break;
                        case "EMPLOYEES":
                            if (userSelected != null && !userSelected.EEO)
                            {
                                break;
                            }
                            filters.AddFilter("EEO", "US");
                            break;
                        case "EMPLOYEE":
                            if (tr.GetAttribute("EmployeeID") == "PeriodicTotals")
                                filters.AddFilter("Misc", "ADP");
                            break;
                    }	//select node name
                }	//if the node is an element
            }
            tr.Close();

            return filters;
        }

        private static bool ValueGreaterZero(string sval)
        {
            if (string.IsNullOrEmpty(sval))
                return false;
            try
            {
                decimal value = decimal.Parse(sval);
                return value > 0;
            }
            catch
            { }
            return false;
        }



        /// <summary>
        /// Reads the attributes of the first element of a decrypted edit file into the filing info and extracts the spec id.
        /// </summary>
        /// <param name="outputFile">The full path to the decrypted edit file.</param>
        /// <param name="fi">The filing info to fill.</param>
        /// <param name="specID">The spec id found in the file or -1 if none was found.</param>
        private static void FillFromEdit(string outputFile, FilingInfo fi, out int specID)
        {
            specID = -1;
            if (!File.Exists(outputFile))
            {
                return;
            }	//if the file doesn't exist

            XmlTextReader tr = null;
            try
            {
                tr = new XmlTextReader(outputFile);
                tr.XmlResolver = null;

                if (tr.Read())
                {
                    if (tr.HasAttributes)
                    {
                        fi.ContactInfo.Email = tr.GetAttribute("ContactEmail");
                        fi.ContactInfo.Fax = tr.GetAttribute("ContactFax");
                        fi.ContactInfo.Name = tr.GetAttribute("ContactName");
                        fi.ContactInfo.Phone = tr.GetAttribute("ContactPhone");
                        fi.ActualCompanyName = tr.GetAttribute("CompanyName");
                        try
                        {
                            fi.RepDate = DateTime.Parse(tr.GetAttribute("ReportingDate"));
                        }
                        catch { }
                        try
                        {
                            specID = int.Parse(tr.GetAttribute("SpecId"));
                        }
                        catch { }
                    }	//if the first element has attributes
                }	//if we read the element

                tr.Close();
            }
            catch (Exception ex)
            {
                try
                {
                    if (tr != null)
                    {
                        tr.Close();
                    }
                }
                catch { }
                Logger.WriteToLog("Error reading data from XML file.", ex);
                throw new Exception("Unable to read data from XML file.", ex);
            }
        }

        /// <summary>
        /// Reads the contact information, company name and reporting date of the submitter company from the XML file into the filing info.
        /// </summary>
        /// <param name="outputFile">The full path to the XML file.</param>
        /// <param name="fi">The filing info to fill.</param>
        private static void FillFromXML(string outputFile, FilingInfo fi)
        {
            if (!File.Exists(outputFile))
            {
                return;
            }	//if the file doesn't exist

            try
            {

                XmlTextReader tr = new XmlTextReader(outputFile);
                tr.XmlResolver = null;

                bool isSub = false;
                bool alreadyFoundSub = false;
                while (tr.Read())
                {
                    if (tr.NodeType == XmlNodeType.Element)
                    {

                        if (String.Compare(tr.Name, "Company", true) == 0)
                        {
                            string issubStr = tr.GetAttribute("IsSubmitter");
                            if (issubStr != null && issubStr.Trim() == "1")
                            {
                                isSub = true;
                            }
                            else
                            {
                                isSub = false;
                            }
                            if (!alreadyFoundSub)
                            {
                                if (isSub)
                                {
                                    alreadyFoundSub = true;
                                }
                            }
                            if (alreadyFoundSub)
                            {
                                if (!isSub)
                                {
                                    break;
                                }
                            }


                        }
                        if (isSub)
                        {

                            switch (tr.Name.ToUpper().Trim())
                            {
                                case "CONTACTNAME":
                                    fi.ContactInfo.Name = tr.GetAttribute("Value");
                                    break;
                                case "CONTACTPHONE":
                                    fi.ContactInfo.Phone = tr.GetAttribute("Value");
                                    break;
                                case "CONTACTFAX":
                                    fi.ContactInfo.Fax = tr.GetAttribute("Value");
                                    break;
                                case "CONTACTEMAIL":
                                    fi.ContactInfo.Email = tr.GetAttribute("Value");
                                    break;
                                case "COMPANYNAME":
                                    fi.ActualCompanyName = tr.GetAttribute("Value");
                                    break;
                                case "REPORTINGDATE":
                                    try
                                    {
                                        fi.RepDate = DateTime.Parse(tr.GetAttribute("Value"));
                                    }
                                    catch { }
                                    break;
                            }
                        }
                    }	//if this is an element node
                }	//while there is another node
                tr.Close();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error reading data from XML file.", ex);
                throw new Exception("Unable to read data from XML file.", ex);
            }
        }
        #endregion

        #region General Methods
        /// <summary>
        /// This method gets the spec groups that are valid for an XML input file.
        /// </summary>
        /// <param name="inputXML">The fill path to the input XML file.</param>
        /// <param name="companyID">The ID of the company having their EFile filed.</param>
        /// <returns><c>SpecGroupWS[]</c> representing the spec groups the specified company has authorization to access and the data to file the relevant certificates or null if no spec groups are found.</returns>
        /// <remarks>Returns Null in the following cases: Company Authorizations to use specs not retrieved successfully, no spec groups to which the company has access.</remarks>
        private static SpecGroupWS[] GetFilteredSpecGroups(string inputXML, SelectedReports userSelected, int companyID)
        {
            //Retrieve the filters from the xml file
            SpecGroupFilters filters = GetSpecGroupFilters(inputXML, userSelected);

            //Get the authorizations for the company having their EFile submitted
            SpecInfoWS[] allowedSpecs = null;
            try
            {
                allowedSpecs = peldaRel.GetAuthorizedSpecInfos("SERVICE_PASSWORD_PLACEHOLDER", companyID.ToString());
            }	//try to get the specs the company is authorized to access
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Error getting authorized SpecInfos.");
                MessageBox.Show("An error occurred retrieving the list of your authorized specifications.  Back up and try again.  If the problem persists, contact " + GeneralProperties.GlobalThemeInfo.SupportName);
                return null;
            }	//else

            //Convert to array list to make it easier to remove items, we could do it before converting, but this is far cleaner
            ArrayList alSpecs = new ArrayList(allowedSpecs);

            //Filter out unwanted spec infos.  Unwanted spec infos are defined as those that we need to generate from an input XML file
            if (allowedSpecs != null)
            {
                for (int i = 0; i < alSpecs.Count; i++)
                {
                    SpecInfoWS si = (SpecInfoWS)alSpecs[i];

                    if (si.TaxType == "1099")
                    {
                        alSpecs.RemoveAt(i);
                        --i;
                        continue;
                    }	//if the spec tax type is 1099 remove it

                    if (si.TaxType == "NewHire")
                    {
                        //This is only going to be determined in the wizard, so for now just remove it
                        alSpecs.RemoveAt(i);
                        --i;
                        continue;
                    }
                    //Local specs are not included here
                    if (si.TaxType.StartsWith("Local"))
                    {
                        alSpecs.RemoveAt(i);
                        --i;
                        continue;
                    }

                    if (si.SubType != null && si.SubType.ToUpper().IndexOf("FROM FORM") != -1 && si.TaxType != null && String.Compare(si.TaxType, "94x", true) != 0)
                    {
                        alSpecs.RemoveAt(i);
                        --i;
                        continue;
                    }	//if this spec came from form use only the form specific specs and not the ones this spec replaces
                    if (si.TaxType.ToUpper() == "SUTA")
                    {
                        if (filters.Exists("MONTHLYSUTA", si.JurisdictionAbbr))
                        {
                            if (si.SubType.ToUpper() != "MONTHLY")
                            {
                                alSpecs.RemoveAt(i);
                                --i;
                                continue;
                            }
                            continue;
                        }
                        else if (filters.Exists("SUTA", si.JurisdictionAbbr))
                        {
                            if (si.SubType.ToUpper() == "MONTHLY")
                            {
                                alSpecs.RemoveAt(i);
                                --i;
                                continue;
                            }
                        }
                    }


                    if (!filters.Exists(si.TaxType, si.JurisdictionAbbr) || String.Compare(si.TaxType, "94x", true) == 0)
                    {
                        if (!filters.Exists("NewHire") || String.Compare(si.TaxType, "NewHire", true) != 0)
                        {
                            if (!filters.Exists("EVS") || String.Compare(si.TaxType, "EVS", true) != 0)
                            {
                                if (String.Compare(si.TaxType, "1099", true) != 0 && String.Compare(si.TaxType, "94x", true) != 0)
                                {
                                    alSpecs.RemoveAt(i);
                                    --i;
                                    continue;
                                }
                                if (!filters.Exists(si.TaxType, si.SubType))
                                {
                                    alSpecs.RemoveAt(i);
                                    --i;
                                    continue;

                                }
                            }
                        }
                    }	//if this spec doesnt exist remove it	

                }	//for i up to the max number of specs
            }	//if we successfully retrieved any specs

            SpecGroupWS[] groups = null;
            try
            {
                int batchSize = 25;
                ArrayList groupsSoFar = new ArrayList();
                ArrayList sect = new ArrayList();
                for (int i = 0; i * batchSize < alSpecs.Count; i++)
                {
                    sect = alSpecs.GetRange(i * batchSize, alSpecs.Count - batchSize * (i + 1) > 0 ? batchSize : alSpecs.Count - batchSize * i);          // getting all we can get (25 or remainder)
                    groups = peldaRel.GetSpecGroups("SERVICE_PASSWORD_PLACEHOLDER", (SpecInfoWS[])sect.ToArray(typeof(SpecInfoWS)));
                    if (groups != null && groups.Length > 0)
                    {
                        groupsSoFar.AddRange(groups);
                    }
                }
                groups = (SpecGroupWS[])groupsSoFar.ToArray(typeof(SpecGroupWS));
            }	//try to get the groups based off the filters applied
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Error retrieving SpecGroups.");
                MessageBox.Show("An error occurred retrieving groupings from Syvetix' servers.  Back up and try again.  If the problem persists, contact " + GeneralProperties.GlobalThemeInfo.SupportName);
                return null;
            }	//else

            List<SpecGroupWS> resultSpecGroups = new List<SpecGroupWS>();
            
            //Performing more filtering here. we need to remove pa 511/act32 data from xml if is an annual, quarterly, or monthly
            //spec group, but they didn't select annual, quarterly, or monthly.
            for (int i = groups.Length - 1; i >= 0; i--)
            {
                if (userSelected != null && groups[i].JurisdictionAbbr.Length > 5)
                {
                    if ((groups[i].JurisdictionAbbr.Substring(0, 6) == "US-PA-" || groups[i].JurisdictionAbbr.Substring(0, 6) == "US-OH-")
                        && (groups[i].TaxType == "LocalW2" || groups[i].TaxType == "LocalOther"))
                    {
                        if (groups[i].SubType.ToUpper().Contains("ANNUAL") && (userSelected.ReportingMonthly || userSelected.ReportingQuarterly))
                        {
                            //remove the group from the groups set 'cause we don't want the users to see the spec group
                            continue;
                        }
                        else if (!userSelected.ReportingMonthly && groups[i].SubType.ToLower().Trim().Contains("monthly") && !groups[i].SubType.ToLower().Trim().Contains("remitter"))
                        {
                            //remove the group from the groups set 'cause we don't want the users to see the spec group
                            continue;
                        }
                        else if (!userSelected.ReportingQuarterly && groups[i].SubType.ToLower().Trim().Contains("quarterly") && !groups[i].SubType.ToLower().Trim().Contains("remitter"))
                        {
                            //remove the group from the groups set 'cause we don't want the users to see the spec group
                            continue;
                        }
                    }

                }//end if the filter on local specs is applicable


                resultSpecGroups.Add(groups[i]);
            }


            return resultSpecGroups.ToArray();
        }

        /// <summary>
        /// This method determines what kind of EFiling is covered by an XML data file
        /// </summary>
        /// <param name="xmlDataProvider">The data provider for the input XML file</param>
        /// <param name="ri">The registration information for the company</param>
        private List<AtlasEFiling> GetValidEFilingsToBuild(XmlDataProvider xmlDataProvider, RegistrationInfo ri)
        {
            DateTime reportingDate = xmlDataProvider.ReportingDate;
            if (reportingDate == DateTime.MinValue)
            {
                throw new Exception("Their is no valid Reporting Date on the Submitter company in the Xml.");
            }
            
            bool isAnnualTime = false;
            bool isQuarterlyTime = false;
            bool isMonthlyTime = false;

            //The reporting date decides which periods (annual, quarterly, monthly) end with it
            if (reportingDate.Month == 12 && reportingDate.Day == 31)
            {
                isAnnualTime = xmlDataProvider.HasAnnualData;
            }
            if (reportingDate.AddDays(1).Day == 1 && reportingDate.Month % 3 == 0)
            {
                isQuarterlyTime = xmlDataProvider.HasQuarterlyData;
            }
            if (reportingDate.AddDays(1).Day == 1)
            {
                isMonthlyTime = xmlDataProvider.HasMonthlyData;
            }

            bool newHireFilings = false;
            DateTime newHireStartDate = xmlDataProvider.NewHireStartDate;
            DateTime newHireEndDate = xmlDataProvider.NewHireEndDate;
            if (newHireStartDate > DateTime.MinValue && newHireEndDate > DateTime.MinValue)
            {
                newHireFilings = true;
            }

            List<AtlasEFiling> validEFilings = new List<AtlasEFiling>();

            if (isAnnualTime)
            {
                validEFilings.AddRange(GetValidEFilingsToBuild(xmlDataProvider, ri, null, new DateTime(reportingDate.Year, 1, 1), reportingDate));
            }

            if (isQuarterlyTime)
            {
                validEFilings.AddRange(GetValidEFilingsToBuild(xmlDataProvider, ri, null, reportingDate.AddDays(1).AddMonths(-3), reportingDate));
            }

            if (isMonthlyTime)
            {
                validEFilings.AddRange(GetValidEFilingsToBuild(xmlDataProvider, ri, null, reportingDate.AddDays(1).AddMonths(-1), reportingDate));
            }


            if (newHireFilings)
            {
                SelectedReports userSelected = new SelectedReports();
                userSelected.NewHireMultiState = true;
                validEFilings.AddRange(GetValidEFilingsToBuild(xmlDataProvider, ri, userSelected, newHireStartDate, newHireEndDate));
            }

            var final = new List<AtlasEFiling>();
            foreach (var value in validEFilings)
            {
                if (!final.Contains(value))
                    final.Add(value);
            }

            return final;
        }


        /// <summary>
        /// This method determines the EFilings covered by an XML data file for the specified reporting period.
        /// </summary>
        /// <param name="xmlDataProvider">The data provider for the input XML file.</param>
        /// <param name="ri">The registration information for the company.</param>
        /// <param name="userSelected">The object containing what the user selected as available (or not) to master and what to master generally</param>
        /// <param name="startDate">The begin date of the reporting period.</param>
        /// <param name="endDate">The end date of the reporting period.</param>
        /// <returns><c>List</c> of the EFilings the company is authorized for and has data to file.</returns>
        private List<AtlasEFiling> GetValidEFilingsToBuild(XmlDataProvider xmlDataProvider, RegistrationInfo ri, SelectedReports userSelected, DateTime startDate, DateTime endDate)
        {
            if (startDate > endDate)
            {
                throw new Exception(string.Format("Invalid Dates, the start date ({0}) is after the end date ({1}).", startDate.ToShortDateString(), endDate.ToShortDateString()));
            }

            
            
            string paymentFrequency = DeterminePaymentFrequency(xmlDataProvider, userSelected);
            
            

            bool isAnnual = endDate.Day == 31 && endDate.Month == 12 && startDate.Day == 1 && startDate.Month == 1 &&
                            endDate.Year == startDate.Year;
            bool isQuarterly = endDate.AddDays(1).Day == 1 && startDate.Day == 1 && endDate.Month - startDate.Month == 2 &&
                               endDate.Year == startDate.Year;
            bool isMonthly = endDate.AddDays(1).Day == 1 && startDate.Day == 1 && endDate.Month - startDate.Month == 0 &&
                             endDate.Year == startDate.Year;

            List<AtlasEFiling> validEFilings = new List<AtlasEFiling>();


            if (isAnnual)
            {
                //Annual
                if (userSelected == null || userSelected.LocalW2)
                {
                    List<string> allAnnualLocalsWithCombinedCodes = xmlDataProvider.AnnualLocalWithholdingLocalCombinedCodesToShow;
                    foreach (string localCode in xmlDataProvider.AnnualLocalWithholdingLocalCodesWithData)
                    {
                        if (string.IsNullOrEmpty(paymentFrequency) && Act32Utils.IsAnAct32Jurisdiction(localCode))
                        {
                            var eFiling = new AtlasEFiling(localCode, "Annual Withholding", "Quarterly", startDate, endDate);
                            if (eFiling.IsValid)
                            {
                                validEFilings.Add(eFiling);
                            }

                            if (allAnnualLocalsWithCombinedCodes.Contains(localCode))
                            {
                                eFiling = new AtlasEFiling(localCode, "Annual Withholding", "Monthly", startDate, endDate);
                                if (eFiling.IsValid)
                                {
                                    validEFilings.Add(eFiling);
                                }
                            }
                        }
                        else
                        {
                            var add = true;
                            if (Act32Utils.IsAnAct32Jurisdiction(localCode) && paymentFrequency == "Monthly")
                            {
                                if (!allAnnualLocalsWithCombinedCodes.Contains(localCode))
                                {
                                    add = false;
                                }
                            }

                            if (add)
                            {
                                var eFiling = new AtlasEFiling(localCode, "Annual Withholding", paymentFrequency, startDate, endDate);
                                if (eFiling.IsValid)
                                {
                                    validEFilings.Add(eFiling);
                                }
                            }
                        }
                        
                    }
                }

                if (userSelected == null || userSelected._1099)
                {
                    if (xmlDataProvider.HasAnnual1099MiscData)
                    {
                        var eFiling = new AtlasEFiling("US", "1099-MISC", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1099IntData)
                    {
                        var eFiling = new AtlasEFiling("US", "1099-INT", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1099DivData)
                    {
                        var eFiling = new AtlasEFiling("US", "1099-DIV", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1099SData)
                    {
                        var eFiling = new AtlasEFiling("US", "1099-S", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1042SData)
                    {
                        var eFiling = new AtlasEFiling("US", "1042-S", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1098Data)
                    {
                        var eFiling = new AtlasEFiling("US", "1098", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1098CData)
                    {
                        var eFiling = new AtlasEFiling("US", "1098-C", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1098EData)
                    {
                        var eFiling = new AtlasEFiling("US", "1098-E", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1098TData)
                    {
                        var eFiling = new AtlasEFiling("US", "1098-T", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1099BData)
                    {
                        var eFiling = new AtlasEFiling("US", "1099-B", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1099CData)
                    {
                        var eFiling = new AtlasEFiling("US", "1099-C", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1099KData)
                    {
                        var eFiling = new AtlasEFiling("US", "1099-K", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1099OIDData)
                    {
                        var eFiling = new AtlasEFiling("US", "1099-OID", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1099PATRData)
                    {
                        var eFiling = new AtlasEFiling("US", "1099-PATR", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnual1099RData)
                    {
                        var eFiling = new AtlasEFiling("US", "1099-R", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                    if (xmlDataProvider.HasAnnualW2GData)
                    {
                        var eFiling = new AtlasEFiling("US", "W-2G", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                }

                if (userSelected == null || userSelected._1095)
                {
                    if (xmlDataProvider.HasAnnual1095CData)
                    {
                        var eFiling = new AtlasEFiling("US", "1095-C", null, startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }
                }
                  
            }


            if (isQuarterly)
            {
                if (userSelected == null || userSelected.LocalW2)
                {
                    foreach (string localCode in xmlDataProvider.QuarterlyLocalWithholdingLocalCodesWithData)
                    {
                        var eFiling = new AtlasEFiling(localCode, "Withholding", "Quarterly", startDate, endDate);
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }	//for the local withholding local codes
                }

                if (userSelected == null || userSelected.LocalOther)
                {
                    foreach (string localCode in xmlDataProvider.QuarterlyLocalOtherLocalCodesWithData)
                    {
                        AtlasEFiling eFiling = null;
                        //if for some reason this counts for New York then make this quarterly. This is done to 
                        //prevent dev error from turning this into a Michigan quarterly
                        if (localCode == "US-NY")
                        {
                            eFiling = new AtlasEFiling(localCode, "Metropolitan Commuter Transportation Mobility", "Quarterly", startDate, endDate);
                        }
                        else
                        {
                            eFiling = new AtlasEFiling(localCode, "Local Services", "Quarterly", startDate, endDate);
                        }
                        
                        if (eFiling.IsValid)
                        {
                            validEFilings.Add(eFiling);
                        }
                    }	//for the local other local codes
                }
            }



            if (isMonthly)
            {
                if (userSelected == null || userSelected.MonthlyLocal)
                {
                    foreach (string localCode in xmlDataProvider.MonthlyLocalWithholdingLocalCodesWithData)
                    {
                        //currently only pennsylvania filings can be monthly, if this changes, change this conditional as well
                        if (localCode.StartsWith("US-PA-") && localCode != PhiladelphiaAtlasJurisdiction)
                        {
                            var eFiling = new AtlasEFiling(localCode, "Withholding", "Monthly", startDate, endDate);
                            if (eFiling.IsValid)
                            {
                                validEFilings.Add(eFiling);
                            }

                        }
                    }	//foreach local code with data
                }
            }	//if it's a monthly period



            if (userSelected == null || userSelected.NewHireMultiState)
            {
                foreach (string state in xmlDataProvider.NewHireStatesWithData)
                {
                    var eFiling = new AtlasEFiling("US-" + state, "New Hire", null, startDate, endDate);
                    if (eFiling.IsValid)
                    {
                        validEFilings.Add(eFiling);
                    }
                }
            }
            else if (userSelected.NewHireSingleState && xmlDataProvider.NewHireStatesWithData.Count > 0)
            {
                var eFiling = new AtlasEFiling("US-" + userSelected.NewHireState, "New Hire", null, startDate, endDate);
                if (eFiling.IsValid)
                {
                    validEFilings.Add(eFiling);
                }
            }

            foreach (string state in xmlDataProvider.ContractorNewHireStatesWithData)
            {
                var eFiling = new AtlasEFiling("US-" + state, "Contractor New Hire", null, startDate, endDate);
                if (eFiling.IsValid)
                {
                    validEFilings.Add(eFiling);
                }
            }
            List<CompanyProductItem> authorizedProductItems = RegCompanyProductItems(ri.RegistrationKey);

            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "New Hire").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "New Hire");
            }

            List<string> regValidLocalStates = new List<string>();
            foreach (CompanyProductItem cpi in authorizedProductItems.Where(cpi => (cpi.RegProductItemID == "Standard Local States" || cpi.RegProductItemID == "Simple Local States")))
            {
                if (cpi.isUnlimited)
                {
                    regValidLocalStates.AddRange(RegValidLocalStandardStates(ri.RegistrationKey));
                    regValidLocalStates.AddRange(RegValidSimpleLocalStates(ri.RegistrationKey));
                }
                else
                {
                    regValidLocalStates.AddRange(cpi.RegEntitiesUsed);
                }
            }
            regValidLocalStates = regValidLocalStates.Distinct().ToList();

            List<string> localJurisictionsInValidEFilings = validEFilings.Where(e => e.Jurisdiction.Length > 5 && (e.Type == "Annual Withholding" || e.Type == "Withholding" || e.Type == "Local Services")).Select(j => j.Jurisdiction).Distinct().ToList();
            foreach (string localJurisdiction in localJurisictionsInValidEFilings)
            {
                if (localJurisdiction.Length > 5)
                {
                    string localState = localJurisdiction.Substring(3, 2);
                    if (!regValidLocalStates.Contains(localState))
                    {
                        validEFilings.RemoveAll(e => e.Jurisdiction == localJurisdiction);
                    }
                }
            }

            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1099-MISC").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1099-MISC");
            }
            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1099-DIV").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1099-DIV");
            }
            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1099-INT").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1099-INT");
            }
            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1099-S").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1099-S");
            }

            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1042-S").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1042-S");
            }
            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1098").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1098");
            }
            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1098-C").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1098-C");
            }
            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1098-E").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1098-E");
            }

            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1098-T").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1098-T");
            }
            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1099-B").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1099-B");
            }
            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1099-C").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1099-C");
            }
            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID.ToLower() == "federal 1099-k").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1099-K");
            }

            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1099-OID").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1099-OID");
            }
            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1099-PATR").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1099-PATR");
            }
            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1099-R").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1099-R");
            }

            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal W-2G").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "W-2G");
            }

            if (authorizedProductItems.Where(cpi => cpi.RegProductItemID == "Federal 1095-C").Count() == 0)
            {
                validEFilings.RemoveAll(e => e.Type == "1095-C");
            }

            bool foundSubmitter = false;

            foreach (Dictionary<string, object> company in ((TotalMyselfDataProvider)xmlDataProvider).Companies)
            {
                if (company.ContainsKey("IsSubmitter"))
                {
                    if (company["IsSubmitter"].ToString() == "1" || company["IsSubmitter"].ToString() == "True")
                    {
                        foundSubmitter = true;

                        foreach (var validEFiling in validEFilings)
                        {
                            if (company.ContainsKey("ContactName"))
                            {
                                validEFiling.ContactName = (string)company["ContactName"];
                            }
                            if (company.ContainsKey("ContactPhone"))
                            {
                                validEFiling.ContactPhone = (string)company["ContactPhone"];
                            }
                            if (company.ContainsKey("ContactPhoneExt"))
                            {
                                validEFiling.ContactPhoneExt = (string)company["ContactPhoneExt"];
                            }
                            if (company.ContainsKey("ContactEmail"))
                            {

                                validEFiling.ContactEmail = (string)company["ContactEmail"];
                            }

                        }
                        break;
                    }
                }
            }
            if (!foundSubmitter)
            {
                //Handled by SAF
                Syvetix.GSUtils.Logger.WriteToLog("We didn't find a submitter company in the data provided.");
            }

            return validEFilings;
        }



        private string DeterminePaymentFrequency(XmlDataProvider xmlDataProvider, SelectedReports userSelected)
        {
            if (!string.IsNullOrEmpty(xmlDataProvider.PaymentFrequency))
            {
                return xmlDataProvider.PaymentFrequency;
            }
            else
            {
                if (userSelected == null) { return null; }
                if (userSelected.MonthlyRemitter)
                    return "Monthly";
                if (userSelected.QuarterlyRemitter)
                    return "Quarterly";
                return null;
            }
        }
        #endregion

        #region services

        private static List<string> _validNewHireEntities = null;
        private static List<string> _validLocalStandardStates = null;
        private static List<string> _validSimpleLocalStates = null;
        public static List<string> RegValidNewHireEntities(string regKey)
        {
            if (_validNewHireEntities == null)
            {
                RegProductItemValidEntitiesRequest validEntitiesRequest = new RegProductItemValidEntitiesRequest();
                validEntitiesRequest.RegProductID = "SYSADEX";
                validEntitiesRequest.RegProductItemID = "New Hire";
                RegProductItemValidEntitiesResponse validEntitiesResponse = RegServiceClient(regKey).Post(validEntitiesRequest);

                _validNewHireEntities = validEntitiesResponse.ValidRegEntities;
            }
            return _validNewHireEntities;
        }

        public static List<string> RegValidLocalStandardStates(string regKey)
        {
            if (_validLocalStandardStates == null)
            {
                RegProductItemValidEntitiesRequest validEntitiesRequest = new RegProductItemValidEntitiesRequest();
                validEntitiesRequest.RegProductID = "SYSADEX";
                validEntitiesRequest.RegProductItemID = "Standard Local States";
                RegProductItemValidEntitiesResponse validEntitiesResponse = RegServiceClient(regKey).Post(validEntitiesRequest);

                _validLocalStandardStates = validEntitiesResponse.ValidRegEntities;
            }
            return _validLocalStandardStates;
        }

        public static List<string> RegValidSimpleLocalStates(string regKey)
        {
            if (_validSimpleLocalStates == null)
            {
                RegProductItemValidEntitiesRequest validEntitiesRequest = new RegProductItemValidEntitiesRequest();
                validEntitiesRequest.RegProductID = "SYSADEX";
                validEntitiesRequest.RegProductItemID = "Simple Local States";
                RegProductItemValidEntitiesResponse validEntitiesResponse = RegServiceClient(regKey).Post(validEntitiesRequest);

                _validSimpleLocalStates = validEntitiesResponse.ValidRegEntities;
            }
            return _validSimpleLocalStates;
        }

        private static string _regKey = null;
        private static RegistrationServiceClient _regServiceClient = null;
        public static RegistrationServiceClient RegServiceClient(string regKey)
        {
            if (_regServiceClient == null)
            {
                _regServiceClient = new RegistrationServiceClient(regKey);
                _regKey = regKey;
            }
            else if (_regKey != regKey)
            {
                _regServiceClient = new RegistrationServiceClient(regKey);
                _companyProductItems = null;
                _regKey = regKey;
            }
            return _regServiceClient;
        }


        private static List<CompanyProductItem> _companyProductItems = null;
        public static List<CompanyProductItem> RegCompanyProductItems(string regKey)
        {
            if (_companyProductItems == null || _regKey != regKey)
            {
                
                CompanyProductItemRequest cpiRequest = new CompanyProductItemRequest();
                cpiRequest.RegProductID = "SYSADEX";
                cpiRequest.RegProductItemID = null;

                CompanyProductItemResponse response = RegServiceClient(regKey).Post(cpiRequest);

                _companyProductItems = response.CompanyProductItems;
                var regLog = "Company Registration Log\r\n***************************************\r\nAuthorized For:\r\n";
                if (_companyProductItems.Count > 0)
                {
                    _companyProductItems.ForEach(cp => {
                        regLog += string.Format("{0}\r\n", cp.RegProductItemID);
                    });
                }
                else
                {
                    regLog = "Company Registration Log: This company is not authorized to use any products.";
                }
                Logger.WriteToLog(regLog);
            }
            return _companyProductItems;
        }
        #endregion

        internal static string CreateNewBuildProcessDataDirectory(XmlDataProvider xmlDataProvider, AtlasEFiling eFiling)
        {
            string path = Syvetix.GSUtils.GeneralProperties.GSCDataDirectory;
            path = Path.Combine(path, "NewBuildProcess");
            path = Path.Combine(path, eFiling.ReportingPeriodEndDate.ToString("yyyy-MM-dd"));
            var companyName = FileUtils.GetFileSafeName(xmlDataProvider.SubmitterCompanyName);
            path = Path.Combine(path, companyName);
            path = Path.Combine(path, string.Format("{0} - {1} {2}", eFiling.Jurisdiction, eFiling.Type, eFiling.SubmissionType));
            if (Directory.Exists(path))
            {
                foreach (var file in Directory.GetFiles(path))
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteToLog("Could not delete the file " + file + " while attempting to clean our output directory.", ex);
                    }
                }
            }
            else
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
    }
}
