/*
 * Shows one filing as a single row in a list, with its name, a submission-method choice, a build
 * checkbox, a status icon and a link that opens further screens. The constructor picks one of two
 * modes: the legacy mode keeps a FilingInfo and a FileBuilder, and the newer mode keeps an
 * AtlasEFiling and builds through the first GALVADOR builder that claims it. Most properties read
 * from oldFilingInfo when it is set and from private _new fields otherwise, while the setters
 * write both. A caller checks the row and calls Build, which runs one build path and then
 * refreshes the row through SetStatusVisuals. The returned CompletedFilingForSubmission can later
 * construct a submission-mode row, whose link drives completion, error display or the submitter
 * wizard.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.ServiceModel;

using Syvetix.StandAloneFiler;
using Syvetix.Registration;
using Syvetix.GALVADOR;
using static Syvetix.GALVADOR.GALVADORCore;
using Syvetix.GSUtils;
using Syvetix.GALVADOR.GALVADORCommon.CRMSpace;
using TalveNix;
using TalveNix.PeldaRelSpace;
using System.Reflection;
using System.Drawing.Drawing2D;

using Syvetix.Registration.ServiceStackUtils.Clients;

namespace Syvetix
{
    /// <summary>
    /// Implements IComparable so a list of rows can be sorted through CompareTo;
    /// InitializeComponent fixes the row at 512 by 32 pixels.
    /// </summary>
    public class PillBoxControl2 : System.Windows.Forms.UserControl, System.IComparable
	{
		#region Windows Form Designer generated code
        /// <summary>
        /// Spec group taken from the legacy FilingInfo; its internet and media option arrays decide
        /// which methods the combo box offers, and its name and jurisdiction fields feed the
        /// displayed filing name.
        /// </summary>
        private Syvetix.StandAloneFiler.SpecGroup specGroup;
        /// <summary>
        /// Legacy filing record; while it is non-null it is the source of truth for status, counts,
        /// output directory and edit mode, and the _new fields are only shadow copies.
        /// BuildUsingOldFilingInfo replaces it with the builder's FilingInfo after each build.
        /// </summary>
        private Syvetix.StandAloneFiler.FilingInfo oldFilingInfo;
        private RegistrationInfo regInfo;

        /// <summary>
        /// Newer-mode filing description; supplies tax type, jurisdiction and subtype while
        /// oldFilingInfo is null, and is the input to the GALVADOR builders.
        /// </summary>
        private Syvetix.StandAloneFiler.AtlasEFiling eFiling;
        /// <summary>
        /// Data source handed to the GALVADOR builders and to the build-directory helper; only the
        /// AtlasEFiling constructor sets it.
        /// </summary>
        private XmlDataProvider xmlDataProvider;

		private System.Windows.Forms.Panel toppanel;
		private System.Windows.Forms.Label specname;
		private System.Windows.Forms.ProgressBar prog;
		private System.Windows.Forms.CheckBox cbBuild;
		private System.Windows.Forms.ToolTip statustooltip;
		private System.Windows.Forms.SaveFileDialog sfd;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.PictureBox pbSaveToDiskIcon;
        private System.Windows.Forms.PictureBox statuspic;
        private System.Windows.Forms.Label statuslab;
        private System.Windows.Forms.ComboBox cbOptions;
        private System.Windows.Forms.LinkLabel submit;
        private ToolTip ttInternet;
        private ToolTip ttDiskette;
        #endregion

        /// <summary>
        /// Backing values for the newer mode; the matching properties return them only while
        /// oldFilingInfo is null, although the setters keep them updated in both modes.
        /// </summary>
        private FilingStatus _newStatus;
        private int _newErrorCount;
        private int _newTotalEmployees;
        private string _newOutputDirectory;
        private System.Windows.Forms.PictureBox pbFormIcon;
        private bool _newEditOnBuild;
        /// <summary>
        /// Option arrays copied from the spec group while the combo box is filled;
        /// cbOptions_SelectedIndexChanged assigns one of them to oldFilingInfo.EFileOptions
        /// according to the chosen method.
        /// </summary>
        private Syvetix.StandAloneFiler.EFileOption[] diskette;
        private Syvetix.StandAloneFiler.EFileOption[] internet;


		/// <summary>
		/// Legacy builder; whether it is null, not the ForSubmission flag, decides in Build which
		/// build path runs.
		/// </summary>
		private Syvetix.StandAloneFiler.FileBuilder oldFileBuilder;

		/// <summary>
		/// Set only by submissionCompleteCallBack from the wizard's success flag, and exposed
		/// through BeenSubmitted.
		/// </summary>
		private bool beensubmitted = false;
		private Syvetix.StandAloneFiler.SubmissionCompleteDelegate submissionCompleteEvent;
        /// <summary>
        /// Single reused wizard window; submit_LinkClicked creates a new one only when this is null
        /// or disposed, and Build closes it before rebuilding.
        /// </summary>
        private SubmitterWizard submissionWizard;

        /// <summary>
        /// True only for rows made from a CompletedFilingForSubmission; SetStatusVisuals uses it to
        /// show the submit link in place of the build checkbox and options list.
        /// </summary>
        public bool ForSubmission { get; set; }

        /// <summary>
        /// Legacy rows report the FilingInfo tax type, newer rows the CRM media type; StatusString
        /// matches this value against codes such as "1099" or "94x".
        /// </summary>
        public string TaxType
        {
            get
            {
                if (oldFilingInfo != null)
                {
                    return oldFilingInfo.TaxType;
                }
                else
                {
                    return this.eFiling.CrmMagMediaType;
                }
            }
        }
        /// <summary>
        /// CompareTo uses this value to treat "US" filings apart from the others when sorting.
        /// </summary>
        internal string Jurisdiction
        {
            get
            {
                if (oldFilingInfo != null)
                {
                    return oldFilingInfo.JurisdictionAbbr;
                }
                else
                {
                    return this.eFiling.CrmJurisdiction;
                }
            }
        }

 

        internal string SubType
        {
            get
            {
                if (oldFilingInfo != null)
                {
                    return oldFilingInfo.SubType;
                }
                else
                {
                    return this.eFiling.CrmSubType;
                }
            }
        }

        public FilingStatus Status
        {
            get 
            { 
                if (oldFilingInfo != null)
                {
                    return oldFilingInfo.Status;
                }
                else
                {
                    return _newStatus;
                }
            }
            // Writes to the legacy record when one exists and always to the shadow field, so the
            // getter returns the new value in either mode.
            private set 
            { 
                if(oldFilingInfo != null)
                {
                    oldFilingInfo.Status = value;
                }
                _newStatus = value; //use with newEfiling GALVADORCore
            }
        }

        public int ErrorCount
        {
            get 
            {
                if (oldFilingInfo != null)
                {
                    return oldFilingInfo.ErrorCount;
                }
                else
                {
                    return _newErrorCount;
                }
            }
            private set 
            {
                if (oldFilingInfo != null)
                {
                    oldFilingInfo.ErrorCount = value;
                }
                _newErrorCount = value;
            }
        }

        public int TotalEmployees
        {
            get 
            {
                if (oldFilingInfo != null)
                {
                    return oldFilingInfo.TotalEmployees;
                }
                else
                {
                    return _newTotalEmployees;
                }
            }
            private set 
            {
                if (oldFilingInfo != null)
                {
                    oldFilingInfo.TotalEmployees = value;
                }
                _newTotalEmployees = value;
            }
        }

        public string OutputDirectory
        {
            get 
            {
                if (oldFilingInfo != null)
                {
                    return oldFilingInfo.OutputDirectory;
                }
                else
                {
                    return _newOutputDirectory;
                }
            }
            // Only the shadow field is written; while oldFilingInfo is set the getter keeps
            // returning the legacy record's directory, so this setter matters for newer-mode rows
            // alone.
            private set 
            {
                _newOutputDirectory = value;
            }
        }

        /// <summary>
        /// Reads the label text, so the value includes any renaming done in the constructors, such
        /// as the Pennsylvania local names or the W-2 rewrite.
        /// </summary>
        public string FilingName
        {
            get 
            {
                return specname.Text;
            }
         
        }

        public bool EditOnBuild
        {
            get
            {
                if (oldFilingInfo != null)
                {
                    return oldFilingInfo.AdvancedMode;
                }
                else
                {
                    return _newEditOnBuild;
                }
            }
            set
            {
                if (oldFilingInfo != null)
                {
                    oldFilingInfo.AdvancedMode = value;
                }
                _newEditOnBuild = value;
            }
        }

        /// <summary>
        /// Unlike TaxType, the newer mode here returns the filing's Type rather than its CRM media
        /// type.
        /// </summary>
        public string FilterOn
        {
            get
            {
                if (oldFilingInfo != null)
                {
                    return oldFilingInfo.TaxType;
                }
                else
                {
                    return this.eFiling.Type;
                }
            }
        }


        /// <summary>
        /// Lower-case fragments searched for in the lowered instructions by
        /// DoInstructionsLookLikeMedia; the leading space means a match cannot begin inside a word,
        /// so "abcd." does not count but "send on cd." does.
        /// </summary>
        private List<string> mediaIndicatorTokens = new List<string>()
            {
                    " cd.",
                    " cd ",
                    " cd, ",
                    " cd/dvd ",
                    " cd/dvd. ",
                    " mail. ",
                    " mail "
            };

		#region completed images and colors
		/// <summary>
		/// Status icons loaded from resources embedded in the executing assembly each time a
		/// control is created; SetStatusVisuals swaps them into statuspic.
		/// </summary>
		private Bitmap complete = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Syvetix.StandAloneFiler.Images.check.gif")) as Bitmap;
		private Bitmap pending = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Syvetix.StandAloneFiler.Images.pending.gif")) as Bitmap;
		private Bitmap error = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Syvetix.StandAloneFiler.Images.x.gif")) as Bitmap;

		/// <summary>
		/// Start and end colours of the gradient painted by OnPaintBackground.
		/// </summary>
		Color leftwing = Color.White;
		Color rightwing = Color.FromArgb(199, 212, 247);
		Color expandedcolor = Color.FromArgb(214, 223, 247);
		#endregion

        /// <summary>
        /// Submission-mode constructor: rebuilds a row from a finished build so its link can open
        /// the completion, error or submitter screens.
        /// </summary>
        public PillBoxControl2(CompletedFilingForSubmission completedFilingForSubmission)
        {
            this.ForSubmission = true;
            this.oldFilingInfo = completedFilingForSubmission.OldFilingInfo;
            this.eFiling = completedFilingForSubmission.EFiling;
            this.regInfo = completedFilingForSubmission.RegInfo;

            // A legacy filing arrives without an AtlasEFiling, so a FileBuilder is recreated for
            // it; any failure is swallowed and leaves oldFileBuilder null.
            if(this.eFiling == null)
            {
                try
                {
                    SyveTix.InternalDll gsIntDll = new SyveTix.InternalDll();
                    this.oldFileBuilder = new StandAloneFiler.FileBuilder(oldFilingInfo);
                }
                catch { }
            }

            InitializeComponent();

            // The two form icons appear only for the "94x" tax type, here and in the legacy
            // constructor.
            if ((oldFilingInfo != null) && (oldFilingInfo.TaxType.Equals("94x")))
            {
                pbSaveToDiskIcon.Visible = true;
                pbFormIcon.Visible = true;
            }

            specname.Text = completedFilingForSubmission.FilingName;
            // In legacy mode these setters overwrite the counts and status stored in oldFilingInfo
            // with the snapshot values, while OutputDirectory changes only the shadow field.
            OutputDirectory = completedFilingForSubmission.OutputDirectory;
            TotalEmployees = completedFilingForSubmission.TotalEmployees;
            ErrorCount = completedFilingForSubmission.ErrorCount;
            Status = completedFilingForSubmission.Status;
            // Runs after all values are copied because it reads Status, TotalEmployees, ErrorCount
            // and OutputDirectory to choose the icon, texts and visibility.
            SetStatusVisuals();
        }

        /// <summary>
        /// Newer-mode constructor for a filing not yet built: it offers exactly one submission
        /// method and starts in Pending status.
        /// </summary>
        public PillBoxControl2(AtlasEFiling eFiling, XmlDataProvider xmlDataProvider, 
                               RegistrationInfo regInfo)
        {
            this.ForSubmission = false;
            this.eFiling = eFiling;
            this.xmlDataProvider = xmlDataProvider;
            this.regInfo = regInfo;

            InitializeComponent();

            specname.Text = this.GetFriendlySpecName(eFiling);

            // Asks the remote service whether the filing's instructions mention physical media;
            // this network call happens while the control is being constructed.
            bool isMedia = this.DoInstructionsLookLikeMedia(eFiling.AtlasID.ToString(), eFiling.SubmissionType.ToString());

            cbOptions.Items.Clear();
            // A default of "SNAILMAIL" or media-like instructions gives the media option, anything
            // else gives internet. The list holds plain enum names with no binding, and
            // cbOptions_SelectedIndexChanged does nothing here because oldFilingInfo is null.
            if ((eFiling.DefaultSubmissionMethod == "SNAILMAIL") || isMedia)
            {
                cbOptions.Items.Add( EFileSubmissionType.EFileOnMedia.ToString() );
            }
            else
            {
                cbOptions.Items.Add( EFileSubmissionType.EFileOverInternet.ToString() );
            }

            cbOptions.SelectedIndex = 0;

            // Setting the field directly matches what the Status setter would do, since
            // oldFilingInfo is null in this mode.
            _newStatus = StandAloneFiler.FilingStatus.Pending;

            this.SetStatusVisuals();
        }
        /// <summary>
        /// Renames only Pennsylvania local filings whose name contains the reconciliation phrase:
        /// the text from that phrase to the end is cut and replaced. For example "Example Township
        /// Annual Withholding Reconciliation Form" with frequency "Quarterly" becomes "Example
        /// Township Annual Withholding - Quarterly Remitter".
        /// </summary>
        private string GetFriendlySpecName(AtlasEFiling eFiling)
        {
            string s = eFiling.FriendlyDisplayName;
            if(eFiling.Jurisdiction.StartsWith("US-PA-") && s.Contains("Annual Withholding Reconciliation"))
            {
                int i = s.IndexOf("Annual Withholding Reconciliation");
                s = s.Remove(i);
                s += string.Format("Annual Withholding - {0} Remitter", eFiling.PaymentFrequency);
            }
            
            return s; 
        }

        /// <summary>
        /// Returns true as soon as any token in mediaIndicatorTokens occurs in the lowered
        /// instructions. A null reply or no match gives false, and so does any exception from the
        /// client or the call, which is also logged with the filing id.
        /// </summary>
        private bool DoInstructionsLookLikeMedia(string efileID, string submissionType)
        {
            try
            {
                PeldaRelSoapClient peldaRelClient = new PeldaRelSoapClient();
                string instructions = peldaRelClient.GetAtlasFilingOrPaymentInstructions("SERVICE_KEY_PLACEHOLDER", efileID, submissionType);
                if (instructions != null)
                {
                    foreach (string token in this.mediaIndicatorTokens)
                    {
                        if (instructions.ToLower().Contains(token))
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
                Syvetix.GSUtils.Logger.WriteToLog( string.Format("Failed to get instructions from peldarel for atlas efile id:{0}",efileID));
            }
            return false;
        }

        /// <summary>
        /// Legacy-mode constructor: fills the combo box from the spec group's internet and media
        /// options, restores the previously chosen method, and derives a friendly filing name.
        /// </summary>
        public PillBoxControl2(FilingInfo fi, RegistrationInfo ri)
        {
            this.ForSubmission = false;
            this.oldFilingInfo = fi;
            this.specGroup = fi.SpecGroup; //This is used in the build method as well as setting cbOptions info using fi.Name

            // Unlike the submission constructor, this one rethrows a failure to create the
            // FileBuilder, so no row is produced without a builder.
            try
            {
                SyveTix.InternalDll gsIntDll = new SyveTix.InternalDll();
                this.oldFileBuilder = new StandAloneFiler.FileBuilder(fi);
            }
            catch (Exception oldFileBuilderException)
            {
                oldFileBuilderException.ToString(); 
                throw;
            }

            // Without registration info the builder gets no company name or key, and regInfo stays
            // null.
            if (ri != null)
            {
                oldFileBuilder.CompanyName = ri.CompanyName;
                oldFileBuilder.RegistrationKey = ri.RegistrationKey;
                this.regInfo = ri;
            }

            InitializeComponent();

            // ForSubmission was set to false just above, so this block always runs in this
            // constructor.
            if (!ForSubmission)
            {
                cbOptions.Items.Clear();
                ArrayList ar = new ArrayList();


                // Binding through a DataTable lets each row show DisplayOption while SelectedValue
                // still yields the EFileOption enum name that cbOptions_SelectedIndexChanged
                // parses.
                DataTable dt = new DataTable();
                // Attached before the table is bound or filled, so the handler sees every row that
                // is added.
                dt.RowChanged += new DataRowChangeEventHandler(dt_RowChanged);
                dt.Columns.Add("EFileOption");
                dt.Columns.Add("DisplayOption");

                cbOptions.DisplayMember = "DisplayOption";
                cbOptions.ValueMember = "EFileOption";
                cbOptions.DataSource = dt;
                if (specGroup != null && specGroup.InternetOptions != null && specGroup.InternetOptions.Length > 0)
                {
                    DataRow internetRow = dt.NewRow();
                    internetRow["EFileOption"] = EFileSubmissionType.EFileOverInternet.ToString();
                    internetRow["DisplayOption"] = EFileSubmissionType.EFileOverInternet.ToString();
                    JurType jurType = new JurType(fi.JurisdictionAbbr, fi.TaxType, fi.SubType);
                    GALVADORCreator galvadorCreator = new GALVADORCreator();
                    // When GALVADORCreator claims this filing, only the internet row's label
                    // becomes "CD" or "Diskette", based on the first option's Instructions1; its
                    // value stays EFileOverInternet. " CD" is tested before " DISK", so text
                    // naming both shows "CD".
                    if (galvadorCreator.ClaimResponsibility(fi))
                    {
                        if (specGroup != null && specGroup.InternetOptions != null && specGroup.InternetOptions.Length > 0)
                        {
                            EFileOption menuOption = specGroup.InternetOptions[0];
                            if (menuOption != null)
                            {

                                if (menuOption.Instructions1.ToUpper().Contains(" CD"))
                                {
                                    internetRow["DisplayOption"] = "CD";
                                }
                                else if (menuOption.Instructions1.ToUpper().Contains(" DISK"))
                                {
                                    internetRow["DisplayOption"] = "Diskette";
                                }
                            }
                        }
                    }
                    // Assigned before the row is added because adding the first row can fire
                    // dt_RowChanged, which reads this array through the selection handler.
                    internet = specGroup.InternetOptions;
                    ar.Add(EFileSubmissionType.EFileOverInternet);
                    dt.Rows.Add(internetRow);
                }
                if (specGroup != null && specGroup.MediaOptions != null && specGroup.MediaOptions.Length > 0)
                {
                    DataRow mediaRow = dt.NewRow();
                    mediaRow["EFileOption"] = EFileSubmissionType.EFileOnMedia.ToString();
                    mediaRow["DisplayOption"] = EFileSubmissionType.EFileOnMedia.ToString(); 
                    // Same ordering as the internet branch: diskette must be set before its row is
                    // added.
                    diskette = specGroup.MediaOptions;
                    ar.Add(EFileSubmissionType.EFileOnMedia);
                    dt.Rows.Add(mediaRow);
                }

                // Records the available methods, internet before media; with neither, the value
                // already on the FilingInfo is left as it is.
                if (ar.Count > 0)
                {
                    fi.SupportedSubmissionMethods = (EFileSubmissionType[])ar.ToArray(typeof(EFileSubmissionType));
                }

                if (cbOptions.Items.Count > 0)
                {
                    // Restores a saved method by scanning the rows for a matching value; if none
                    // matches, the fallback below selects the first row.
                    if (fi.SelectedSubmmissionType != EFileSubmissionType.Unqualified)
                    {

                        for (int i = 0; i < dt.Rows.Count; ++i)
                        {
                            DataRow row = dt.Rows[i];
                            if (row[cbOptions.ValueMember].ToString() == fi.SelectedSubmmissionType.ToString())
                            {
                                cbOptions.SelectedIndex = i;
                            }
                        }
                    }

                    if (this.cbOptions.SelectedIndex == -1)
                    {
                        cbOptions.SelectedIndex = 0;
                    }
                }
            }

            // Prefers the spec group name and falls back to the builder's FilingInfo name when the
            // group is missing or its name is blank.
            specname.Text = (specGroup != null && specGroup.Name.Trim().Length != 0) ? specGroup.Name : oldFileBuilder.FilingInfo.Name;

            if (this.oldFilingInfo.SpecGroup != null)
            {
                // The length check guarantees that the six-character Substring below stays in
                // range. Pennsylvania local W-2 and other local filings, except Philadelphia, get
                // names like "Example Township Quarterly Withholding Report", or "Example Township
                // Quarterly Report" when the filing subtype contains "LST".
                if(this.oldFilingInfo.SpecGroup.JurisdictionAbbr.Length > 5 && this.oldFilingInfo.SpecGroup.JurisdictionAbbr.StartsWith("US-"))
                {
                    //local taxes
                    if (this.oldFilingInfo.SpecGroup.TaxType == "LocalW2" || this.oldFilingInfo.SpecGroup.TaxType == "LocalOther")
                    {
                        //Name of the jurisdiction local name.
                        if(this.oldFilingInfo.SpecGroup.JurisdictionAbbr.Substring(0,6) == "US-PA-" && this.oldFilingInfo.SpecGroup.JurisdictionAbbr != "US-PA-Philadelphia")
                        {
                            if(this.oldFilingInfo.SpecGroup.SubType.Contains("Quarterly") || this.oldFilingInfo.SubType.Contains("Monthly"))
                            {
                                specname.Text = string.Format("{0} {1} {2}Report",
                                                              this.oldFilingInfo.SpecGroup.JurisdictionName,
                                                              this.oldFilingInfo.SpecGroup.SubType,
                                                              this.oldFilingInfo.SubType.Contains("LST") ? "" : "Withholding ");
                            }else if(this.oldFilingInfo.SpecGroup.SubType.ToLower().Contains("annual"))
                            {
                                
                                    // Annual Pennsylvania local filings read like "Example
                                    // Township Annual Report - Monthly Remitter"; Monthly is
                                    // chosen when the spec subtype mentions monthly, Quarterly
                                    // otherwise.
                                    specname.Text = String.Format("{0} Annual Report - {1}", 
                                                    this.oldFilingInfo.SpecGroup.JurisdictionName,
                                                    this.oldFilingInfo.SpecGroup.SubType.ToLower().Contains("monthly") ? "Monthly Remitter" : "Quarterly Remitter"
                                                    );
                                    
                            }
                        }
                        else if (oldFilingInfo.SpecGroup.JurisdictionAbbr.Substring(0, 3) == "US-")
                        {
                            // Other US local jurisdictions get "name subtype Withholding Report",
                            // for example "Example City Quarterly Withholding Report".
                            specname.Text = string.Format("{0} {1} Withholding Report",
                                    this.oldFilingInfo.SpecGroup.JurisdictionName, 
                                    this.oldFilingInfo.SpecGroup.SubType
                                    );
                        }

                    }
                }
               

                //changes "JurisdictionAbbr" + "-W2 Filing" to "JurisdictionAbbr" + " W-2 Filing"
                bool b1 = this.oldFilingInfo.SpecGroup.TaxType == "W2";
                if (b1)
                {
                    // For example "Example- W2 Filing" becomes "Example W-2 Filing".
                    specname.Text = specname.Text.Replace("- W2", " W-2");
                }
            }

            // Names longer than 80 characters lose every "Tax Collection " occurrence so they fit
            // the label better.
            if (specname.Text.Length > 80 && specname.Text.Contains("Tax Collection "))
            {
                specname.Text = specname.Text.Replace("Tax Collection ", "");
            }

            // SetStatusVisuals below sets this label again and strips the "Total " prefix.
            statuslab.Text = this.StatusString;

            if (fi.TaxType.Equals("94x"))
            {
                pbSaveToDiskIcon.Visible = true;
                pbFormIcon.Visible = true;
            }

            this.SetStatusVisuals();
        }

        /// <summary>
        /// When an added row leaves exactly one item in the list, runs the selection handler
        /// directly, so the first option's EFileOptions are applied to oldFilingInfo as soon as
        /// that option exists.
        /// </summary>
        void dt_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add &&  cbOptions.Items.Count == 1)
            {
                cbOptions_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Null for rows built in the newer mode.
        /// </summary>
        public FilingInfo FilingInfo
        {
            get
            {
                return this.oldFilingInfo;
            }
        }

        /// <summary>
        /// Paint left gradient.
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);

            // The gradient covers only the right 30 percent: at the default width of 512 the
            // rectangle starts at x 358.4 and is 153.6 wide, running from white to light blue.
            float percent = .3f;

            RectangleF fillRect = new RectangleF(this.Width * (1f - percent), 0f, this.Width * percent, this.Height);
            // Create a horizontal gradient brush.
            LinearGradientBrush brush;
            brush = new LinearGradientBrush(fillRect, this.leftwing, this.rightwing, LinearGradientMode.Horizontal);

            // Paint the gradient by filling the rectangle
            // with the brush.
            pevent.Graphics.FillRectangle(brush, fillRect);

            // Dispose of the gradient brush.
            brush.Dispose();
            Pen blueLine = new Pen(Color.Navy, 1f);
            // Width - 1 and Height - 1 keep the one-pixel navy border inside the control, since
            // DrawRectangle draws one pixel past the given size.
            pevent.Graphics.DrawRectangle(blueLine, 0, 0, this.Width - 1, this.Height - 1);
            blueLine.Dispose();
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
            this.toppanel = new System.Windows.Forms.Panel();
            this.pbFormIcon = new System.Windows.Forms.PictureBox();
            this.submit = new System.Windows.Forms.LinkLabel();
            this.statuslab = new System.Windows.Forms.Label();
            this.cbOptions = new System.Windows.Forms.ComboBox();
            this.cbBuild = new System.Windows.Forms.CheckBox();
            this.pbSaveToDiskIcon = new System.Windows.Forms.PictureBox();
            this.specname = new System.Windows.Forms.Label();
            this.prog = new System.Windows.Forms.ProgressBar();
            this.statuspic = new System.Windows.Forms.PictureBox();
            this.statustooltip = new System.Windows.Forms.ToolTip(this.components);
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.ttInternet = new System.Windows.Forms.ToolTip(this.components);
            this.ttDiskette = new System.Windows.Forms.ToolTip(this.components);
            this.toppanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFormIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSaveToDiskIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statuspic)).BeginInit();
            this.SuspendLayout();
            // 
            // toppanel
            // 
            this.toppanel.BackColor = System.Drawing.Color.Transparent;
            this.toppanel.Controls.Add(this.submit);
            this.toppanel.Controls.Add(this.statuslab);
            this.toppanel.Controls.Add(this.prog);
            this.toppanel.Controls.Add(this.pbFormIcon);
            this.toppanel.Controls.Add(this.cbOptions);
            this.toppanel.Controls.Add(this.cbBuild);
            this.toppanel.Controls.Add(this.pbSaveToDiskIcon);
            this.toppanel.Controls.Add(this.specname);
            this.toppanel.Controls.Add(this.statuspic);
            this.toppanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toppanel.Location = new System.Drawing.Point(0, 0);
            this.toppanel.Name = "toppanel";
            this.toppanel.Size = new System.Drawing.Size(512, 32);
            this.toppanel.TabIndex = 5;
            this.toppanel.Paint += new System.Windows.Forms.PaintEventHandler(this.toppanel_Paint);
            // 
            // pbFormIcon
            // 
            this.pbFormIcon.Image = global::Syvetix.StandAloneFiler.Properties.Resources.form;
            this.pbFormIcon.Location = new System.Drawing.Point(10, 8);
            this.pbFormIcon.Name = "pbFormIcon";
            this.pbFormIcon.Size = new System.Drawing.Size(16, 16);
            this.pbFormIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFormIcon.TabIndex = 16;
            this.pbFormIcon.TabStop = false;
            this.pbFormIcon.Visible = false;
            // 
            // submit
            // 
            this.submit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.submit.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.submit.LinkColor = System.Drawing.Color.Navy;
            this.submit.Location = new System.Drawing.Point(398, 4);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(110, 24);
            this.submit.TabIndex = 13;
            this.submit.TabStop = true;
            this.submit.Text = "Click to Begin Filing";
            this.submit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.submit.VisitedLinkColor = System.Drawing.Color.Navy;
            this.submit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.submit_LinkClicked);
            // 
            // statuslab
            // 
            this.statuslab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statuslab.ForeColor = System.Drawing.Color.Navy;
            this.statuslab.Location = new System.Drawing.Point(277, 2);
            this.statuslab.Name = "statuslab";
            this.statuslab.Size = new System.Drawing.Size(121, 30);
            this.statuslab.TabIndex = 14;
            this.statuslab.Text = "Total Employees: 99999";
            this.statuslab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbOptions
            // 
            this.cbOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOptions.Items.AddRange(new object[] {
            "Multiple Diskettes"});
            this.cbOptions.Location = new System.Drawing.Point(400, 4);
            this.cbOptions.Name = "cbOptions";
            this.cbOptions.Size = new System.Drawing.Size(80, 21);
            this.cbOptions.TabIndex = 14;
            this.ttInternet.SetToolTip(this.cbOptions, "The Internet options lets you to submit via an agency website, e-mail, FTP, or ot" +
        "her supported methods.");
            this.ttDiskette.SetToolTip(this.cbOptions, "The Media option allows you to submit via Diskette, CD, or other supported media." +
        "");
            this.cbOptions.SelectedIndexChanged += new System.EventHandler(this.cbOptions_SelectedIndexChanged);
            // 
            // cbBuild
            // 
            this.cbBuild.BackColor = System.Drawing.Color.Transparent;
            this.cbBuild.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbBuild.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBuild.Location = new System.Drawing.Point(488, 8);
            this.cbBuild.Name = "cbBuild";
            this.cbBuild.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbBuild.Size = new System.Drawing.Size(13, 13);
            this.cbBuild.TabIndex = 8;
            this.cbBuild.UseVisualStyleBackColor = false;
            this.cbBuild.CheckedChanged += new System.EventHandler(this.build_CheckedChanged);
            // 
            // pbSaveToDiskIcon
            // 
            this.pbSaveToDiskIcon.Image = global::Syvetix.StandAloneFiler.Properties.Resources.saveToFile;
            this.pbSaveToDiskIcon.Location = new System.Drawing.Point(10, 8);
            this.pbSaveToDiskIcon.Name = "pbSaveToDiskIcon";
            this.pbSaveToDiskIcon.Size = new System.Drawing.Size(16, 16);
            this.pbSaveToDiskIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSaveToDiskIcon.TabIndex = 11;
            this.pbSaveToDiskIcon.TabStop = false;
            // 
            // specname
            // 
            this.specname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.specname.ForeColor = System.Drawing.Color.Navy;
            this.specname.Location = new System.Drawing.Point(35, 1);
            this.specname.Name = "specname";
            this.specname.Size = new System.Drawing.Size(218, 31);
            this.specname.TabIndex = 6;
            this.specname.Text = "US - 1099 (MISC)";
            this.specname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // prog
            // 
            this.prog.Location = new System.Drawing.Point(370, 8);
            this.prog.Name = "prog";
            this.prog.Size = new System.Drawing.Size(110, 16);
            this.prog.TabIndex = 4;
            this.prog.Visible = false;
            // 
            // statuspic
            // 
            this.statuspic.BackColor = System.Drawing.Color.Transparent;
            this.statuspic.Location = new System.Drawing.Point(259, 5);
            this.statuspic.Name = "statuspic";
            this.statuspic.Size = new System.Drawing.Size(18, 18);
            this.statuspic.TabIndex = 13;
            this.statuspic.TabStop = false;
            // 
            // sfd
            // 
            this.sfd.Filter = "All Files (*.*) | *.*";
            this.sfd.Title = "Save File";
            // 
            // ttInternet
            // 
            this.ttInternet.AutomaticDelay = 250;
            this.ttInternet.AutoPopDelay = 60000;
            this.ttInternet.InitialDelay = 250;
            this.ttInternet.ReshowDelay = 50;
            // 
            // ttDiskette
            // 
            this.ttDiskette.AutomaticDelay = 250;
            this.ttDiskette.AutoPopDelay = 60000;
            this.ttDiskette.InitialDelay = 250;
            this.ttDiskette.ReshowDelay = 50;
            // 
            // PillBoxControl2
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.toppanel);
            this.Name = "PillBoxControl2";
            this.Size = new System.Drawing.Size(512, 32);
            this.toppanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFormIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSaveToDiskIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statuspic)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Progress callback passed to both build paths. A tick count above the total wraps by
        /// modulo, so 25 of 10 shows 5, which keeps Value within the bar's Maximum as ProgressBar
        /// requires.
        /// </summary>
        void FilingInfoFeedback(int ticks, int total)
        {
            prog.Maximum = total;
            prog.Value = ticks > total ? ticks % total : ticks;
        }

        public bool BeenSubmitted
        {
            get { return this.beensubmitted; }
        }

        /// <summary>
        /// Newer-mode build: picks a builder, creates a fresh output directory, builds with or
        /// without an edit step, derives the error and employee counts, then logs the action to the
        /// registration service.
        /// </summary>
        private void BuildUsingGALVADORBuilder()
        {
            try
            {
                // Order decides the winner: the first builder whose ClaimResponsibility returns
                // true is used, so the standard builder takes precedence over the no-edit and 94x
                // builders for any filing they all accept.
                List<IEFPBuilder> builders = new List<IEFPBuilder>();
                builders.Add(new GALVADORStandardBuilder());
                builders.Add(new GALVADORNoEditBuilder());
                builders.Add(new GALVADOR94xBuilder());

                // Each build creates a new directory, so OutputDirectory changes every time;
                // SetStatusVisuals later looks there for completelist.xml.
                OutputDirectory = StandAloneFiler.StandAloneFiler.CreateNewBuildProcessDataDirectory(xmlDataProvider, eFiling);
                IEFPBuilder builder = null;
                foreach (IEFPBuilder b in builders)
                {
                    if (b.ClaimResponsibility(eFiling))
                    {
                        builder = b;
                        break;
                    }
                }
                BuildResult result = null;
                // The edit step runs only when EditOnBuild is on and the filing has a spec;
                // otherwise a plain build runs.
                if (this.EditOnBuild && eFiling.HasSpec)
                {
                    result = builder.EditAndBuild(eFiling, xmlDataProvider, FilingInfoFeedback, OutputDirectory);
                }
                else
                {
                    result = builder.Build(eFiling, xmlDataProvider, FilingInfoFeedback, OutputDirectory);
                }

                // Only Error-severity entries count, so a result with warnings alone still ends
                // Complete.
                this.ErrorCount = result.Errors.Where(e => e.Severity == GALVADORErrorSeverity.Error).Count();
                if (this.ErrorCount > 0)
                {
                    this.Status = StandAloneFiler.FilingStatus.Error;
                }
                else
                {
                    // Reset first because some filing types add up several totals. For New Hire,
                    // 1099 and 1098 every matching total is added, so totals of 40 and 12 give 52;
                    // for any other type the first match is taken and the loop stops, so they give
                    // 40.
                    this.TotalEmployees = 0;
                    foreach (GALVADORTotal t in result.Totals)
                    {
                        if (t.TypeOfTotal == TotalType.TotalEmployees
                                || (int)t.TypeOfTotal == 213
                                || (int)t.TypeOfTotal == 216
                                || (int)t.TypeOfTotal == 215
                                || (int)t.TypeOfTotal == 214
                                || (int)t.TypeOfTotal == 217
                                || (int)t.TypeOfTotal == 180
                                || (int)t.TypeOfTotal == 205
                                || (int)t.TypeOfTotal == 170
                                || (int)t.TypeOfTotal == 191
                                || (int)t.TypeOfTotal == 218
                                || t.TypeOfTotal == TotalType.MagneticMediaEmployeeCount) // Magnetic media employee count
                        {
                            if (eFiling.Type == "New Hire" || eFiling.Type.Contains("1099") || eFiling.Type.Contains("1098"))
                            {
                                TotalEmployees += (int)t.NumericValue.Value;
                            }
                            else
                            {
                                TotalEmployees = (int)t.NumericValue.Value;
                                break;
                            }
                        }
                    }
                    this.Status = StandAloneFiler.FilingStatus.Complete;
                }

                // Registration logging runs after the status is set and has its own catch, so a
                // network or service failure is only logged and leaves the build result unchanged.
                try
                {
                    //use Reg-SeriveModels
                    RegistrationServiceClient client = StandAloneFiler.StandAloneFiler.RegServiceClient(this.regInfo.RegistrationKey);
                    // Looks up the registration entity for this jurisdiction and type; its ids are
                    // copied into the action log below.
                    var jurTypeToEntityResponse = client.Post(new Registration.ServiceModels.CloudModels.ProductRegistration.JurTypeToEntityRequest { RegProductID = "SYSADEX", Jurisdiction = this.eFiling.Jurisdiction, EFilingType = this.eFiling.Type });

                    VoyeurInformation voyeurInformation = VoyeurUtils.RetrieveVoyeurInformation();

                    client.Post(new Registration.ServiceModels.CloudModels.ProductRegistration.ProductActionLog
                                                                            {
                                                                                Action = "BUILD",
                                                                                CompanyID = this.regInfo.ParentCompanyID,
                                                                                CompanyName = this.regInfo.CompanyName,
                                                                                TheirCompanyID = this.regInfo.TheirID,
                                                                                AccountingPackageID = this.regInfo.AccountingPackage.ID,
                                                                                Emps = this.TotalEmployees,
                                                                                CPUMhz = voyeurInformation.CPUMhz,
                                                                                DotNetVersion = voyeurInformation.DotNetVersion,
                                                                                RegEntityID = jurTypeToEntityResponse.RegEntity.RegEntityID,
                                                                                LogUsageOnOverage = true,
                                                                                OS = voyeurInformation.OperatingSystem,
                                                                                RegProductID = jurTypeToEntityResponse.RegEntity.RegProductID,
                                                                                RegProductItemID = jurTypeToEntityResponse.RegEntity.RegProductItemID,
                                                                                ProductVersion = voyeurInformation.ProductVersion,
                                                                                TotalRAM = voyeurInformation.TotalRAM,
                                                                                Succeeded = this.ErrorCount == 0,
                                                                                ReportingPeriodBeginDate = this.eFiling.ReportingPeriodBeginDate,
                                                                                ReportingDate = this.eFiling.ReportingPeriodEndDate,
                                                                                FromGSC = true,
                                                                                AtlasEfilingID = this.eFiling.AtlasID,
                                                                                Jurisdiction = this.eFiling.Jurisdiction,
                                                                                EFilingType = this.eFiling.Type,
                                                                                AdvancedMode = this.EditOnBuild,
                                                                                ActualCompanyName = xmlDataProvider.SubmitterCompanyName
                                                                            });
                }
                catch (Exception loggingException)
                {
                    Syvetix.GSUtils.Logger.WriteToLog("Failed to LogProductAction to Registration Service.", loggingException);
                }
            }
            catch (Exception e)
            {
                // Any failure in choosing, running or reading the build ends here; ErrorCount is
                // forced to 1 so StatusString shows "1 Error(s) Found".
                try
                {
                    Syvetix.GSUtils.Logger.WriteToLog(e, "A critical error occured trying to create an EFiling using GALVADORCore.");
                    Syvetix.GSUtils.Logger.WriteToLog("EFiling that errored was " + this.FilingName);
                }
                catch (Exception) { } // just squash cuz there is nothing we can do if we cant even write to the log.
                this.Status = StandAloneFiler.FilingStatus.CriticalError;
                this.ErrorCount = 1;
            }
        }

        /// <summary>
        /// Legacy build: runs the FileBuilder, fills the media-label and transmittal data, then
        /// sets the status from the builder's error count.
        /// </summary>
        private void BuildUsingOldFilingInfo()
        {
            try
            {
                // Removes a fail.log left in the output directory by an earlier run; any file
                // error is ignored so the build still starts.
                if (File.Exists(this.oldFileBuilder.FilingInfo.OutputDirectory + "\\fail.log"))
                {
                    File.Delete(this.oldFileBuilder.FilingInfo.OutputDirectory + "\\fail.log");
                }
            }
            catch { }

            try
            {
                if (FilingInfo.TaxType.Trim().ToUpper() == "94X")
                {
                    string APType = regInfo.AccountingPackage.Name;
                }

                this.oldFileBuilder.Build(FilingInfoFeedback);

                // These two steps run only when Build returns without throwing.
                StandAloneFiler.FileBuilder.FillMediaLabel(FilingInfo);
                StandAloneFiler.FileBuilder.FillTransmittalInfos(FilingInfo);

                // Any error count above zero gives Error, and zero gives Complete.
                oldFileBuilder.FilingInfo.Status =  oldFileBuilder.FilingInfo.ErrorCount > 0 ? StandAloneFiler.FilingStatus.Error : StandAloneFiler.FilingStatus.Complete;
            }
            catch (Exception e)
            {
                try
                {
                    Syvetix.GSUtils.Logger.WriteToLog(e, "A critical error occured trying to create an efile.");
                    Syvetix.GSUtils.Logger.WriteToLog("Spec that errored was " + this.oldFileBuilder.FilingInfo.SpecGroup.Name);
                }
                catch (Exception) { } // just squash cuz there is nothing we can do if we cant even write to the log.
                // Marks the builder's record as a critical error with one error when the build or
                // the follow-up steps throw.
                this.oldFileBuilder.FilingInfo.Status = StandAloneFiler.FilingStatus.CriticalError;
                this.oldFileBuilder.FilingInfo.ErrorCount = 1;
            }
            // Points the control at the builder's FilingInfo so its properties report this build's
            // results.
            oldFilingInfo = oldFileBuilder.FilingInfo;
        }

        /// <summary>
        /// Snapshot for submission mode: legacy rows pass the FilingInfo itself, newer rows pass
        /// the current name, status, counts and directory.
        /// </summary>
        private CompletedFilingForSubmission CompletedFilingForSubmission
        {
            get
            {
                if (this.oldFilingInfo != null)
                {
                    return new CompletedFilingForSubmission(this.FilingName, this.oldFilingInfo, this.regInfo);
                }
                else
                {
                    return new CompletedFilingForSubmission(this.FilingName, this.eFiling, this.Status, this.TotalEmployees, this.ErrorCount, this.OutputDirectory, this.regInfo);
                }
            }
        }

        /// <summary>
        /// Builds only when the row is checked and returns null otherwise; each build yields a
        /// fresh CompletedFilingForSubmission.
        /// </summary>
        public CompletedFilingForSubmission Build()
        {
            if (!cbBuild.Checked)
            {
                return null;
            }

            // close the submitter wizard if it exists
            if (this.submissionWizard != null && !this.submissionWizard.IsDisposed)
            {
                // Closes an open submitter wizard before building; because a closed modeless form
                // is disposed, submit_LinkClicked creates a new one next time.
                this.submissionWizard.Close();
            }

			SetVisualsPreBuild();

			CompletedFilingForSubmission filingForSubmission;

            // Legacy constructors set oldFileBuilder, while the AtlasEFiling constructor leaves it
            // null, so this test selects the build path.
            if (this.oldFileBuilder == null)
            {
                this.BuildUsingGALVADORBuilder();

                filingForSubmission = this.CompletedFilingForSubmission;
            }
            else
            {
                this.BuildUsingOldFilingInfo();

                filingForSubmission = this.CompletedFilingForSubmission;
            }

			SetVisualsPostBuild();

			return filingForSubmission;
		}

		/// <summary>
		/// Hides the checkbox and options, shows the progress bar, and pumps messages with DoEvents
		/// so these changes paint before the build blocks the UI thread.
		/// </summary>
		void SetVisualsPreBuild()
		{
			this.cbBuild.Visible = false;
			this.cbOptions.Visible = false;
			this.statuslab.Visible = true;
			this.statuslab.Text = "Building . . .";
			this.statuspic.Visible = true;
			this.statuspic.Image = pending;
			prog.Value = 0;
			prog.Visible = true;
			prog.BringToFront();
			Application.DoEvents();
		}

		/// <summary>
		/// Applies the status visuals, then shows the checkbox again whatever ForSubmission says,
		/// and hides the progress bar.
		/// </summary>
		void SetVisualsPostBuild()
		{
			SetStatusVisuals();
			this.cbBuild.Visible = true;
			this.statuslab.Visible = true;
			this.statuspic.Visible = true;
			prog.Value = prog.Maximum;
			prog.Visible = false;
			Application.DoEvents();
		}

		/// <summary>
		/// Picks the icon, tooltip, checkbox text and state, link text and visibility from Status.
		/// A readable completelist.xml whose form can be shown turns an Error row into an
		/// "Incomplete" one offering "Click to provide information"; any failure reading it is
		/// ignored and the row is treated as a plain error.
		/// </summary>
		private void SetStatusVisuals()
		{
			CompleteForm completelist = null;
			try
			{
				if(File.Exists(OutputDirectory + "\\completelist.xml"))
				{
					completelist = new CompleteForm(OutputDirectory + "\\completelist.xml");
				}
			}
			catch{}

            if (this.Status == StandAloneFiler.FilingStatus.Complete)
			{
				statuspic.Image = complete;
				statustooltip.SetToolTip(statuspic, "Status: Complete");
				this.cbBuild.Text = "Rebuild?";
				this.cbBuild.Checked = false;
                this.submit.Text = "Click to Begin Filing";

                // In submission mode the link replaces the build checkbox and options; in build
                // mode the reverse holds.
                this.cbBuild.Visible = !this.ForSubmission;
                this.cbOptions.Visible = !this.ForSubmission;
                this.submit.Visible = this.ForSubmission;
			}
            else if (this.Status == StandAloneFiler.FilingStatus.Error && completelist != null && completelist.CanBeShown)
			{
				statuspic.Image = pending;
				statustooltip.SetToolTip(statuspic,"Status: Incomplete");
				this.cbBuild.Text = "Rebuild?";
				this.cbBuild.Checked = false;
				// submit_LinkClicked looks for the word "information" in this text to decide
				// whether to open the completion form.
				this.submit.Text = "Click to provide information";

                this.cbBuild.Visible = !this.ForSubmission;
                this.cbOptions.Visible = !this.ForSubmission;
                this.submit.Visible = this.ForSubmission;
            }
            else if (this.Status == StandAloneFiler.FilingStatus.Error || this.Status == StandAloneFiler.FilingStatus.CriticalError)
			{
				statuspic.Image = error;
				statustooltip.SetToolTip(statuspic, "Status: Error");
				this.cbBuild.Text = "Rebuild?";
				// Failed rows are checked again automatically so the next Build call retries them;
				// complete, incomplete and pending rows are left unchecked.
				this.cbBuild.Checked = true;
				this.submit.Text = "Click to View Errors";

                this.cbBuild.Visible = !this.ForSubmission;
                this.cbOptions.Visible = !this.ForSubmission;
                this.submit.Visible = this.ForSubmission;
			}
			else
			{
				// Pending rows show the checkbox and options and hide the link, even in submission
				// mode.
				statuspic.Image = pending;
				statustooltip.SetToolTip(statuspic, "Status: Pending");
				this.cbBuild.Text = "Build?";
				this.cbBuild.Checked = false;
                this.cbBuild.Visible = true;
                this.cbOptions.Visible = true;
                this.submit.Visible = false;
			}
			statuslab.Text = this.StatusString;

			// Rewrites a trailing "Occured" to "Found", then drops a leading "Total ", so "Total
			// Employees: 25" is shown as "Employees: 25".
			if (statuslab.Text.EndsWith("Occured"))
			{
				statuslab.Text = statuslab.Text.Substring(0, statuslab.Text.Length - "Occured".Length) + "Found";
			}

			if (statuslab.Text.StartsWith("Total "))
			{
				statuslab.Text = statuslab.Text.Substring("Total ".Length);
			}
		}

		/// <summary>
		/// Custom accessors forward to the private delegate field that OnSubmissionComplete
		/// invokes.
		/// </summary>
		public event Syvetix.StandAloneFiler.SubmissionCompleteDelegate SubmissionCompleteEvent
		{
			add
			{
				this.submissionCompleteEvent += value;
			}
			remove
			{
				this.submissionCompleteEvent -= value;
			}
		}

		/// <summary>
		/// Raises the event with the given flag when there is at least one subscriber and does
		/// nothing otherwise.
		/// </summary>
		public void OnSubmissionComplete(bool success)
		{
			if (this.submissionCompleteEvent != null)
			{
				this.submissionCompleteEvent(success);
			}
		}

		/// <summary>
		/// A critical error only shows a message; an error with missing information opens the
		/// completion form and rebuilds on OK; any other status, or a completion form that cannot
		/// be shown, opens the submitter wizard.
		/// </summary>
		private void submit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (this.Status == StandAloneFiler.FilingStatus.CriticalError)
			{
				VisualUtils.ShowError("A critical error has occured while attempting to build this file.  Please contact " + GeneralProperties.GlobalThemeInfo.SupportName + ".", "Critical Error");
				return;
			}
			else if (this.Status == StandAloneFiler.FilingStatus.Error && this.submit.Text.ToLower().IndexOf("information") != -1)
			{
				try
				{
                    StandAloneFiler.CompleteForm completeForm = null;
                    // The legacy builder's output directory is tried first, otherwise the
                    // control's OutputDirectory.
                    if (this.oldFileBuilder != null && !String.IsNullOrEmpty(oldFileBuilder.FilingInfo.OutputDirectory))
                    {
                        completeForm = new CompleteForm(oldFileBuilder.FilingInfo.OutputDirectory + "\\completelist.xml");
                        Logger.WriteToLog(string.Format("Found completelist at First Location {0}", oldFileBuilder.FilingInfo.OutputDirectory.ToString()));
                    }
                    else
                    {
                        completeForm = new CompleteForm(this.OutputDirectory + "\\completelist.xml");
                        Logger.WriteToLog(string.Format("Found completelist at Second Location {0}", this.OutputDirectory));
                    }

					// On OK the row is checked and rebuilt at once, and either way the wizard is
					// not opened; a form that cannot be shown falls through to the wizard.
					if (completeForm.CanBeShown)
					{
						if (System.Windows.Forms.DialogResult.OK == completeForm.ShowDialog())
						{
							this.submit.Visible = false;
							this.cbBuild.Checked = true;
							Build();
							this.cbBuild.Visible = false;
						}
						return;
					}
				}
				catch (Exception ex)
				{
					// If the form fails to load or show, the user is told and the wizard opens as
					// for any other row.
					Logger.WriteToLog(ex, "Error completing");
					VisualUtils.ShowError("The completion form could not be shown.  You will need to correct the errors in your accounting package and rerun this process.", "Can not complete");
				}
			}

            // A wizard is created only when none exists or the previous one was disposed; an open
            // one is brought to the front, so each row keeps at most one.
            if (this.submissionWizard == null)
            {
                if (this.oldFilingInfo != null)
                {
                    // Legacy rows give the wizard the FilingInfo and name; newer rows give only
                    // the registration info and output directory.
                    this.submissionWizard = new SubmitterWizard(this.oldFilingInfo, regInfo, this.FilingName);
                }
                else
                {
                    this.submissionWizard = new SubmitterWizard(this.regInfo, this.OutputDirectory);
                }
                this.submissionWizard.LookLikeDynamics2013();
                this.submissionWizard.SubmissionCompleteEvent += new SubmissionCompleteDelegate(submissionWizard_SubmissionCompleteEvent);
                this.submissionWizard.Show();
            }
            else if(this.submissionWizard.IsDisposed)
            {
                if (this.oldFilingInfo != null)
                {
                    this.submissionWizard = new SubmitterWizard(this.oldFilingInfo, regInfo, this.FilingName);
                }
                else
                {
                    this.submissionWizard = new SubmitterWizard(this.regInfo, this.OutputDirectory);
                }
                this.submissionWizard.LookLikeDynamics2013();
                this.submissionWizard.SubmissionCompleteEvent += new SubmissionCompleteDelegate(submissionWizard_SubmissionCompleteEvent);
                this.submissionWizard.Show();
            }
            else
            {
                this.submissionWizard.BringToFront();
            }

			SetStatusVisuals();
		}

		/// <summary>
		/// Forwards the wizard's outcome to submissionCompleteCallBack.
		/// </summary>
		void submissionWizard_SubmissionCompleteEvent(bool success)
		{
			success.ToString();
			this.submissionCompleteCallBack(success);
		}

		/// <summary>
		/// Records the outcome, and on success reports the submitted period to the wizard control
		/// hosting this row. It reaches that control as the FileSubmission page two parents up, so
		/// the row must be placed inside such a page.
		/// </summary>
		void submissionCompleteCallBack(bool success)
		{
			this.beensubmitted = success;
			if (this.beensubmitted)
			{
                if (this.oldFilingInfo != null)
                {
                    JurType jt = new JurType(this.oldFilingInfo.JurisdictionAbbr, this.oldFilingInfo.TaxType, this.oldFilingInfo.SubType);

                    DateTime startDate = DateTime.Now;
                    // The start date is the day after the reporting date, moved back one year for
                    // annual withholding or three months otherwise, so a reporting date on the
                    // last day of March gives the first day of January.
                    if (jt.AtlasType == "Annual Withholding")
                    {
                        DateTime newDate = oldFilingInfo.RepDate.AddDays(1);
                        startDate = newDate.AddYears(-1);
                    }
                    else
                    {
                        startDate = oldFilingInfo.RepDate.AddDays(1).AddMonths(-3);
                    }
                    ((this.Parent.Parent) as WizardPages.FileSubmission).WizardControl.SuccessfulSubmissionCompleted(this, jt.AtlasJurisdiction, jt.AtlasType, startDate, oldFilingInfo.RepDate, "Filing", false);
                }
                else
                {
                    ((this.Parent.Parent) as WizardPages.FileSubmission).WizardControl.SuccessfulSubmissionCompleted(this, eFiling.Jurisdiction, eFiling.Type, eFiling.ReportingPeriodBeginDate, eFiling.ReportingPeriodEndDate, "Filing", false); 
                }
			}
			SetStatusVisuals();
		}

        /// <summary>
        /// Raised with null event args whenever the build checkbox changes, including changes made
        /// by SetStatusVisuals and by the completion flow.
        /// </summary>
        public event EventHandler BuildCheckChanged;

		private void build_CheckedChanged(object sender, System.EventArgs e)
		{
            if (this.BuildCheckChanged != null)
            {
                this.BuildCheckChanged(this, null);
            }
		}

		private void toppanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		/// <summary>
		/// Applies the chosen method to the legacy FilingInfo and ignores newer-mode rows. A value
		/// that does not parse, such as a missing selection, leaves Unqualified and clears
		/// EFileOptions.
		/// </summary>
		private void cbOptions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.oldFilingInfo != null)
			{
                EFileSubmissionType eefileType = EFileSubmissionType.Unqualified;
				try
				{
					eefileType = (EFileSubmissionType)Enum.Parse(typeof(EFileSubmissionType), this.cbOptions.SelectedValue.ToString(), false);
				}
				catch(Exception parseException)
				{
                    Syvetix.GSUtils.Logger.WriteToLog("We are having trouble getting an efilesubmission type.  This was previously squashed so many not mean anything for build: " + oldFilingInfo.JurisdictionAbbr + " and filing:" + oldFilingInfo.FullTaxType, parseException);
				}
				this.oldFilingInfo.SelectedSubmmissionType = eefileType; 

				// Also switches which tooltip is active, so hovering over the list explains the
				// selected method.
				switch(eefileType)
				{
					case EFileSubmissionType.EFileOverInternet:
						oldFilingInfo.EFileOptions = internet;
						this.ttInternet.Active = true;
						this.ttDiskette.Active = false;
						break;
					case EFileSubmissionType.EFileOnMedia:
						oldFilingInfo.EFileOptions = this.diskette;
						this.ttInternet.Active = false;
						this.ttDiskette.Active = true;
						break;
					default:
						oldFilingInfo.EFileOptions = null;
						break;
				}
				if(oldFilingInfo.EFileOptions != null && oldFilingInfo.EFileOptions.Length > 0)
				{
					// The first option is the default; 1099, 1098, 1042S and W2G filings take the
					// second one when there is more than one.
					oldFilingInfo.SelectedEFileOption = oldFilingInfo.EFileOptions[0];
					if(oldFilingInfo.TaxType == "1099" || oldFilingInfo.TaxType== "1098" || oldFilingInfo.TaxType == "1042S" || oldFilingInfo.TaxType == "W2G")
					{
						if(oldFilingInfo.EFileOptions.Length > 1)
						{
							oldFilingInfo.SelectedEFileOption = oldFilingInfo.EFileOptions[1];
						}
					}
				}
			}
		}

        public bool CheckedForBuild
        {
            get { return this.cbBuild.Checked; }
            set { this.cbBuild.Checked = value; }
        }

        public override string ToString()
        {
            return FilingName;
        }

		/// <summary>
		/// Jurisdictions will be sorted to the bottom of the list.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}

			if (obj is PillBoxControl2)
			{
				PillBoxControl2 pill = (PillBoxControl2)obj;
                // The arguments are reversed, which gives descending order. US filings get a "1 "
                // prefix, which sorts before letters under the usual culture ordering, so here
                // they land after the rest. Other objects compare by text in ascending order, and
                // null sorts before this row.
                string local = this.Jurisdiction == "US" ? "1 " + this.FilingName : this.FilingName;
                string remote = pill.Jurisdiction == "US" ? "1 " + pill.FilingName : pill.FilingName;
                return remote.CompareTo(local);
			}
            else
            {
                return this.ToString().CompareTo(obj.ToString());
            }
		}

        /// <summary>
        /// Label text for the status. Pending gives "Awaiting Creation"; errors give "Error Found"
        /// when the count is zero or, for example, "3 Error(s) Found"; Complete gives "Total " plus
        /// a captioned count; any other status gives an empty string.
        /// </summary>
        public string StatusString
        {
            get
            {
                if (Status == StandAloneFiler.FilingStatus.Pending) return "Awaiting Creation";

                if (Status == StandAloneFiler.FilingStatus.Error || Status == StandAloneFiler.FilingStatus.CriticalError)
                {
                    string error = this.ErrorCount == 0 ? "Error " : this.ErrorCount + " Error(s) ";
                    return error + "Found";
                }

                if (this.Status == StandAloneFiler.FilingStatus.Complete)
                {
                        string extraInfo = "Employees: " + TotalEmployees.ToString();

                        // The checks run in order, so a tax type containing "T4A" is caught before
                        // the plain "T4" test. For "94x", matched without regard to case, the
                        // count is at least 1, so zero employers shows "Total Employers: 1".
                        if (this.TaxType == "1099")
                            extraInfo = "Vendors: " + TotalEmployees.ToString();
                        else if (String.Compare(this.TaxType, "94x", true) == 0)
                            extraInfo = "Employers: " + Math.Max(this.TotalEmployees, 1).ToString();
                        else if (this.TaxType.IndexOf("8027") != -1)
                            extraInfo = "Employers: " + this.TotalEmployees.ToString();
                        else if (this.TaxType.IndexOf("T4A") != -1)
                            extraInfo = "T4As: " + this.TotalEmployees.ToString();
                        else if (this.TaxType.IndexOf("T4") != -1)
                            extraInfo = "T4s: " + this.TotalEmployees.ToString();

                        return "Total " + extraInfo;
                }
                else
                {
                    return String.Empty;
                }
            }
        }
    }
}
