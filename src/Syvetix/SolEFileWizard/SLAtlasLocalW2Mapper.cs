/*
 * Lets the user pair local tax deduction codes for the company and reporting year with local tax
 * codes fetched from the PeldaRel web service, and stores each pair in gslmapping per company. On
 * page setup it first moves any rows left in the older GSLOCALMAP table into gslmapping, using a
 * conversion list from the service. It then builds State, Tax Type and code lookup tables, loads
 * the saved pairs and hands both to the GenericMapper grid. Leaving the page writes the grid rows
 * back, and deleting a grid row removes that pair from the database at once. WizLoadState must run
 * first, because every database call reads solState.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.WizardControl;
using Syvetix.Controls;
using System.Data.SqlClient;
using System.Collections.Generic;
using TalveNix.PeldaRelSpace;

namespace Syvetix.SolEFileWizard
{
    public class SLAtlasLocalW2Mapper : WizardPage
    {
        /// <summary>
        /// Gathers, without repeats, the old LOCALCODE values whose locality or municipality had no
        /// single conversion. It is never cleared, so it keeps growing over repeated page setups.
        /// </summary>
        private List<string> gpCodesThatNeedToBeRemapped= new List<string>(); 

        private SolWizardState solState;
        // Empty until setup loads the saved mappings, so leaving after a failed setup saves none.
        private DataTable localCodeMappingData = new DataTable();
        /// <summary>
        /// The grid that shows and edits localCodeMappingData. It is created in
        /// InitializeComponent, and SetupMapper gives it its columns.
        /// </summary>
        private GenericMapper localMapper;
        private Label label1;
        private Panel panel1;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Created on first use by the PeldaRel property. FillSyvetixLocalTables does not use this
        /// field and creates its own client.
        /// </summary>
        private PeldaRelSoapClient peldaRel;
        private bool comingback;
        /// <summary>
        /// Maps each trimmed service local tax code to (state, tax type, description).
        /// FillSyvetixLocalTables builds it, and it is null until then, so LoadAlreadyMappedLocals
        /// and SetupMapper depend on that call.
        /// </summary>
        private Dictionary<string, Tuple<string,string,string>> gsCodesToStateAndTaxTypesAndDescriptions;
        private Dictionary<string, GSLocalTaxCodeMapping> CodesToTaxMapping = new Dictionary<string, GSLocalTaxCodeMapping>();

        public SLAtlasLocalW2Mapper()
        {
            InitializeComponent();
        }

        public override void WizLoadState(WizardState st)
        {
            NotifyOnBackwards = true;
            
            // The cast throws InvalidCastException if the wizard passes any other WizardState
            // type.
            solState = (SolWizardState)st;
            base.WizLoadState(solState);
        }

        /// <summary>
        /// Creates one client the first time it is read and returns the same one after that.
        /// </summary>
        PeldaRelSoapClient PeldaRel
        {
            get
            {
                if (peldaRel == null)
                {
                    peldaRel = new PeldaRelSoapClient();
                }
                return peldaRel;
            }
        }

        /// <summary>
        /// Converting comes first so that LoadAlreadyMappedLocals, inside SetupMapper, already sees
        /// the newly inserted gslmapping rows. Each step logs and swallows its own exceptions, so
        /// the page still opens. If setup fails before localMapper.Init, the grid has no columns or
        /// data.
        /// </summary>
        public override void WizSetupPage(NavigationDirection nd)
        {
            Logger.WriteToLog("Converting old mappings to new if needed");
            try
            {
                ConvertOldGSMappingsToNew();
            }
            catch (Exception e)
            {
                Logger.WriteToLog("Error attempting to convert old mappings to new", e);
            }
            Logger.WriteToLog("Setting up mapping control");
            try
            {
                SetupMapper();
            }
            catch (Exception e)
            {
                Logger.WriteToLog("Error setting up mapping control", e);
            }
        }

        /// <summary>
        /// Always returns true, so saving never blocks navigation. An exception thrown while saving
        /// is not caught here and passes up to the caller.
        /// </summary>
        public override bool WizLeavingPage(NavigationDirection nd)
        {
            SaveLocalMappingData();
            return true;
        }

        public override string WizGetHelp()
        {
            return "AtlasLocalW2Setup";
        }

        /// <summary>
        /// Writes every grid row whose sllocaltax is non-empty, keyed by sllocaltax and CompanyID,
        /// and reuses one command by changing only its parameter values. A row with an empty
        /// gslocaltax is still stored, with an empty code. Pairs whose rows are gone from the grid
        /// are not touched here; localMapper_RowDeleted removes those.
        /// </summary>
        private void SaveLocalMappingData()
        {
            using (SqlConnection con = SqlUtils.GetNewConnection(solState.ConnectionString))
            {
                // In T-SQL, the IF controls only the delete that follows it, so the insert runs
                // every time. Together the two statements replace any existing pair for that code
                // and company.
                string strCmd = "if exists (select * from gslmapping where sllocaltax = @sllocaltax and CompanyID = @CompanyID) delete from gslmapping where sllocaltax = @sllocaltax and CompanyID = @CompanyID; insert into gslmapping (sllocaltax, gslocaltax, CompanyID) values (@sllocaltax,@gslocaltax,@CompanyID)";
                SqlCommand command = new SqlCommand(strCmd, con);
                command.Parameters.AddWithValue("@gslocaltax", "");
                command.Parameters.AddWithValue("@sllocaltax", "");
                command.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                foreach (DataRow row in localCodeMappingData.Rows)
                {
                    // The column names come from the select in LoadAlreadyMappedLocals, which
                    // created this table.
                    if (!string.IsNullOrEmpty(row["sllocaltax"].ToString()))
                    {
                        command.Parameters["@sllocaltax"].Value = row["sllocaltax"].ToString();
                        command.Parameters["@gslocaltax"].Value = row["gslocaltax"].ToString();
                        command.ExecuteNonQuery();
                    }
                }

            }
        }

        /// <summary>
        /// Builds three lookup tables from the service (states, state plus tax type, and codes) and
        /// one from the local deduction table, then defines four grid columns: SL Code, State, Tax
        /// Type and service code. The saved-data table has four columns in the same order:
        /// sllocaltax, State, LocalTaxType, gslocaltax.
        /// </summary>
        private void SetupMapper()
        {
            DataTable localTaxCodes = new DataTable();
            DataTable states = new DataTable();
            states.Columns.Add("State", typeof(string));
            DataTable gsLocalTaxTypes = new DataTable();
            gsLocalTaxTypes.Columns.Add("State", typeof(string));
            gsLocalTaxTypes.Columns.Add("Tax Type", typeof(string));
            DataTable gsLocalTaxCodes = new DataTable();
            gsLocalTaxCodes.Columns.Add("State", typeof(string));
            gsLocalTaxCodes.Columns.Add("Tax Type", typeof(string));
            gsLocalTaxCodes.Columns.Add("Local Tax", typeof(string));
            gsLocalTaxCodes.Columns.Add("GS Code", typeof(string));

            using (SqlConnection con = SqlUtils.GetNewConnection(solState.ConnectionString))
            {
                // Only deductions with dedtype 'T' for this calendar year and company are offered.
                // They are sorted by code.
                string sqlstatement = "SELECT dedid AS [Local Tax Code], descr AS Description FROM deduction WHERE dedtype='T' AND CalYr=@CalYr AND CpnyID = @CpnyID ORDER BY dedid ";
                SqlDataAdapter da = new SqlDataAdapter(sqlstatement, con);
                da.SelectCommand.Parameters.AddWithValue("@CalYr", solState.ReportingYear);
                da.SelectCommand.Parameters.AddWithValue("@CpnyID", solState.CompanyID);
                da.Fill(localTaxCodes);

            }

            // May throw, for example when the service returns an error message. The rest of this
            // method then does not run and WizSetupPage logs the exception.
            FillSyvetixLocalTables(gsLocalTaxTypes, gsLocalTaxCodes, states);

            ArrayList columns = new ArrayList();

            // The column is flagged unique. This agrees with SaveLocalMappingData, which keeps one
            // gslmapping row per code and company.
            GenericColumn gc1 = new GenericColumn(ColumnTypes.cmbLookup, "", null, null, "SL Code", 100, false, "Local Tax Code");
            gc1.SetLookup(localTaxCodes, null, "Local Tax Code", "Double click a local tax code from the list below to add it to the mapper.", "");
            gc1.unique = true;
            columns.Add(gc1);
            GenericColumn state = new GenericColumn(ColumnTypes.cmbLookup, "", null, null, "State", 60, false, "State", "State");
            state.SetLookup(states, null, "State", "Select the state from the list below.", "");

            columns.Add(state);
            // The filter names the row's State value, so tax type choices are narrowed to the
            // chosen state. The clear flag is set so a tax type is not kept after the state
            // changes.
            GenericColumn gslocalTaxType = new GenericColumn(ColumnTypes.cmbLookup, "State={State}", null, null, "Tax Type", 200, false, "Tax Type", "Tax Type");
            gslocalTaxType.SetLookup(gsLocalTaxTypes, null, "Tax Type", "Select the tax type from the list below.", "State={State}");
            gslocalTaxType.clearMeIfSomethingToMyLeftChanges = true;
            columns.Add(gslocalTaxType);
            // This column chains on both earlier columns. Its stored value is the service "GS
            // Code", while the lookup table also carries a friendly name under "Local Tax".
            GenericColumn gslocalTaxCodeDescription = new GenericColumn(ColumnTypes.cmbLookup, "State={State} AND [Tax Type]={Tax Type}", null, null, "Syvetix Tax Code", 140, false, "GS Code", "GS Code");
            gslocalTaxCodeDescription.SetLookup(gsLocalTaxCodes, null, "GS Code", "Select the actual local tax from the list below.", "State={State} AND [Tax Type]={Tax Type}");
            gslocalTaxCodeDescription.clearMeIfSomethingToMyLeftChanges = true;
            columns.Add(gslocalTaxCodeDescription);

            // Must run after FillSyvetixLocalTables, because it reads
            // gsCodesToStateAndTaxTypesAndDescriptions.
            LoadAlreadyMappedLocals();

            // Builds hover text for the last column by mapping each service code to its
            // description (Item3).
            Dictionary<string, string> mouseOverLookS = new Dictionary<string, string>();
            foreach (string key in gsCodesToStateAndTaxTypesAndDescriptions.Keys)
            {
                mouseOverLookS[key] = gsCodesToStateAndTaxTypesAndDescriptions[key].Item3;
            }

           
            gslocalTaxCodeDescription.mouseOverLookup = mouseOverLookS;


            
            // Init receives the table that LoadAlreadyMappedLocals just created, not the empty one
            // set at field initialization.
            localMapper.Init(columns, localCodeMappingData);
        }

        /// <summary>
        /// Replaces localCodeMappingData with a new table. Only saved pairs are loaded whose SL
        /// code appears as an earndedid on prtran rows dated in the reporting year with Type_
        /// starting with 'D', and whose service code starts with 'PC' or 'PN'. State and
        /// LocalTaxType come back as empty strings and are filled in below.
        /// </summary>
        private void LoadAlreadyMappedLocals()
        {
            localCodeMappingData = new DataTable();
            using (SqlConnection con = SqlUtils.GetNewConnection(solState.ConnectionString))
            {
                string sqlStatement = "SELECT ltrim(rtrim(sllocaltax)) as sllocaltax, '' as State, '' as LocalTaxType, ltrim(rtrim(gslocaltax)) as gslocaltax  from gslmapping WHERE sllocaltax in (select distinct earndedid from deduction d join prtran p on d.DedId = p.earndedid where year(trandate) = @ReportingYear and Type_ like 'D%') and  (gslocaltax like 'PC%' or gslocaltax like 'PN%') and Companyid = @CompanyID ORDER BY sllocaltax, gslocaltax";
                SqlDataAdapter da = new SqlDataAdapter(sqlStatement, con);
                da.SelectCommand.Parameters.AddWithValue("@ReportingYear", solState.ReportingYear);
                da.SelectCommand.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                da.Fill(localCodeMappingData);

                foreach (DataRow row in localCodeMappingData.Rows)
                {
                    // Index 3 is gslocaltax and indexes 1 and 2 are State and LocalTaxType, by
                    // their order in the select list. A code missing from the service dictionary
                    // keeps empty State and Tax Type.
                    String gscode = row[3].ToString().Trim();
                    if (!String.IsNullOrEmpty(gscode))
                    {
                        if (gsCodesToStateAndTaxTypesAndDescriptions.ContainsKey(gscode))
                        {
                            row[1] = gsCodesToStateAndTaxTypesAndDescriptions[gscode].Item1;
                            row[2] = gsCodesToStateAndTaxTypesAndDescriptions[gscode].Item2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each company that still has GSLOCALMAP rows, this builds a table from old locality
        /// code and municipality to the new code. It inserts the resulting pairs into gslmapping,
        /// rewrites GSLOCALIDS localities to tax types, deletes the company's remaining GSLOCALIDS
        /// rows, and then deletes the company's GSLOCALMAP rows. GSLOCALMAP ends up empty for every
        /// company handled, so a later setup finds no companies and makes no service call.
        /// </summary>
        private void ConvertOldGSMappingsToNew()
        {
            List<String> duplicates = new List<string>();
            using (SqlConnection con = SqlUtils.GetNewConnection(solState.ConnectionString))
            {
                Logger.WriteToLog("Gathering companies found in GSLOCALMAP");
                List<string> companyIDs = new List<string>();
                using (SqlCommand cmdID = new SqlCommand("SELECT DISTINCT CompanyID FROM GSLOCALMAP", con))
                {
                    using (GSSqlDataReader tmpCompanyIDReader = (GSSqlDataReader)cmdID.ExecuteReader())
                    {
                        while (tmpCompanyIDReader.Read())
                        {
                            companyIDs.Add(tmpCompanyIDReader.GetString("CompanyID"));
                        }
                    }
                }
                Logger.WriteToLog("Companies found: " + companyIDs.Count);

                GSLocalTaxCodeMappingForReporting[] conversionMapping = null;
                Dictionary<String, Dictionary<String, String>> conversionDictionary = new Dictionary<String, Dictionary<string, string>>();

                Dictionary<string, string> taxTypes = new Dictionary<string, string>();
                if (companyIDs.Count > 0)
                {
                    // The service is called only when at least one company still has rows to
                    // convert.
                    conversionMapping = PeldaRel.GetGSLocalTaxConversionMapping("YOUR_SERVICE_KEY", null);
                }
                if (conversionMapping == null)
                {
                    Logger.WriteToLog("conversion Mapping is null. Can't convert anything.");
                }

                // The conversion dictionary is filled afresh for every company, so each company
                // sees the same pairs, without the ones found to be ambiguous.
                foreach (String CompanyID in companyIDs)
                {
                    Logger.WriteToLog("Converting company: " + CompanyID);
                    conversionDictionary.Clear();
                    taxTypes.Clear();
                    duplicates.Clear();
                    // Worked example: entries (A, M1, X), (A, M1, Y), (A, M1, Z). X is added for
                    // M1. Y finds M1 already present, so M1 is removed and "A~M1" is marked. Z is
                    // then skipped by the marked check, so M1 gets no mapping at all. Without the
                    // marked list, Z would be added back.
                    foreach (GSLocalTaxCodeMappingForReporting tmpmap in conversionMapping)
                    {
                        if (!conversionDictionary.ContainsKey(tmpmap.LocalCode))
                        {
                            conversionDictionary.Add(tmpmap.LocalCode, new Dictionary<string, string>());
                            // Only the tax type of the first entry seen for each LocalCode is
                            // kept.
                            taxTypes.Add(tmpmap.LocalCode, tmpmap.TaxType);
                        }
                        try
                        {
                            // The "isNull" text replaces nulls only in the log message.
                            Logger.WriteToLog(string.Format("Code:{0}, Muni:{1}", tmpmap.LocalCode ?? "isNull", tmpmap.MunicipalityCode ?? "isNull"));

                            if (!duplicates.Contains(tmpmap.LocalCode + "~" + tmpmap.MunicipalityCode)) //ignore muni's that are on more than 1 gscode
                            {
                                if (!conversionDictionary[tmpmap.LocalCode].ContainsKey(tmpmap.MunicipalityCode)) //ignore duplicates
                                {
                                    conversionDictionary[tmpmap.LocalCode].Add(tmpmap.MunicipalityCode, tmpmap.GSLocalTaxCode);
                                }
                                else
                                {
                                    Logger.WriteToLog(string.Format("Removing Code:{0}, Muni: {1} from convert because it maps to multiple GSCodes", tmpmap.LocalCode, tmpmap.MunicipalityCode));
                                    conversionDictionary[tmpmap.LocalCode].Remove(tmpmap.MunicipalityCode);
                                    duplicates.Add(tmpmap.LocalCode + "~" + tmpmap.MunicipalityCode);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.WriteToLog("Error while adding muni/newGSCode to ConversionDictionary. oldLocalCode: " + tmpmap.LocalCode, e);
                        }
                    }
                    // Old rows whose LocalCode already has a gslmapping row for this company are
                    // left out, so existing new-style pairs are never overwritten.
                    using (SqlCommand getMypersonalMappings = new SqlCommand("SELECT * FROM GSLOCALMAP where CompanyID = @CompanyID AND LocalCode NOT IN(SELECT DISTINCT sllocaltax FROM gslmapping WHERE CompanyID like @CompanyID)", con))
                    {
                        getMypersonalMappings.Parameters.AddWithValue("@CompanyID", CompanyID);
                        Dictionary<String, String> oldGSCodeToNewGSCodeMapping = new Dictionary<String, String>();
                        Dictionary<String, String> localityToTaxType = new Dictionary<string, string>();
                        using (GSSqlDataReader reader = (GSSqlDataReader)getMypersonalMappings.ExecuteReader())
                        {
                            //find the newGSCode that corresponds to my GSCode + my muni
                            while (reader.Read())
                            {
                                try
                                {
                                    // LOCALITY holds the old code used as the outer key of the
                                    // conversion table, and MUNICIPALITY picks the new code inside
                                    // it.
                                    String oldLC = reader.GetString(("LOCALCODE"));
                                    String oldGSCode = reader.GetString(("LOCALITY"));
                                    String oldMuni = reader.GetString(("MUNICIPALITY"));

                                    // if i have a mapping that contains the old GSCode
                                    if (conversionDictionary.ContainsKey(oldGSCode))
                                    {
                                        // A locality's tax type is recorded whenever the service
                                        // knows that locality, even when the municipality has no
                                        // conversion. GSLOCALIDS is therefore still rewritten for
                                        // it.
                                        if (!localityToTaxType.ContainsKey(oldGSCode))
                                            localityToTaxType.Add(oldGSCode, taxTypes[oldGSCode]);
                                        //if my map contains my muni
                                        if (conversionDictionary[oldGSCode].ContainsKey(oldMuni))
                                        {
                                            //if my key isn't already in my map (it should never be)
                                            if (!oldGSCodeToNewGSCodeMapping.ContainsKey(oldLC))
                                            {
                                                // If a LOCALCODE appears on more than one old row,
                                                // the first one that converts wins.
                                                oldGSCodeToNewGSCodeMapping.Add(oldLC, conversionDictionary[oldGSCode][oldMuni]);
                                            }
                                        }
                                        else
                                        {
                                            // The locality is known but this municipality has no
                                            // single new code.
                                            if (!gpCodesThatNeedToBeRemapped.Contains(oldLC))
                                                gpCodesThatNeedToBeRemapped.Add(oldLC);
                                        }
                                    }
                                    else
                                    {
                                        // The service knows nothing about this old locality code.
                                        if (!gpCodesThatNeedToBeRemapped.Contains(oldLC))
                                            gpCodesThatNeedToBeRemapped.Add(oldLC);
                                    }
                                }
                                catch (Exception e)
                                {
                                    Logger.WriteToLog("Error while generating the values to convert", e);
                                }
                            }
                        }
                        // The one command object is reused for several statements, so its
                        // parameters are cleared before each new statement.
                        getMypersonalMappings.Parameters.Clear();
                        // IF NOT EXISTS keeps any pair already saved for that code and company.
                        getMypersonalMappings.CommandText =
                            "IF NOT EXISTS (SELECT * FROM gslmapping WHERE sllocaltax = @slcode and CompanyID = @CompanyID) INSERT INTO gslmapping (sllocaltax, gslocaltax, CompanyID) values (@slcode, @gscode, @CompanyID)";
                        getMypersonalMappings.Parameters.AddWithValue("@slcode", "");
                        getMypersonalMappings.Parameters.AddWithValue("@gscode", "");
                        getMypersonalMappings.Parameters.AddWithValue("@CompanyID", CompanyID);
                        Logger.WriteToLog("Inserting new mapping");
                        foreach (string key in oldGSCodeToNewGSCodeMapping.Keys)
                        {
                            getMypersonalMappings.Parameters["@slcode"].Value = key;
                            getMypersonalMappings.Parameters["@gscode"].Value = oldGSCodeToNewGSCodeMapping[key];
                            getMypersonalMappings.ExecuteNonQuery();
                        }

                        getMypersonalMappings.Parameters.Clear();
                        Logger.WriteToLog("Updating LOCALIDS");
                        // Replaces each old locality code with the tax type recorded for it. A
                        // locality that has no GSLOCALIDS rows simply updates nothing.
                        getMypersonalMappings.CommandText = "UPDATE GSLOCALIDS set LOCALITY = @reportingJur where LOCALITY = @oldgscode and CompanyID = @CompanyID"; //if i'm updating and oldGSCode doesn't exist, no big deal.
                        getMypersonalMappings.Parameters.AddWithValue("@oldgscode", "");
                        getMypersonalMappings.Parameters.AddWithValue("@reportingJur", "");
                        getMypersonalMappings.Parameters.AddWithValue("@CompanyID", CompanyID);
                        string stmpString = "";
                        List<string> reportingJurs = new List<string>();
                        foreach (String oldGS in localityToTaxType.Keys)
                        {
                            getMypersonalMappings.Parameters["@oldgscode"].Value = oldGS;
                            getMypersonalMappings.Parameters["@reportingJur"].Value = localityToTaxType[oldGS];
                            getMypersonalMappings.ExecuteNonQuery();
                            // Builds one placeholder for each updated locality. For two localities
                            // the string becomes "@loc0,@loc1," and later "(@loc0,@loc1)", and the
                            // matching values are added below.
                            stmpString += "@loc" + reportingJurs.Count + ",";
                            reportingJurs.Add(localityToTaxType[oldGS]);
                        }
                        getMypersonalMappings.Parameters.Clear();
                        // Deletes the company's GSLOCALIDS rows whose LOCALITY is not one of the
                        // tax types just written. When no locality was converted, no filter is
                        // appended and every GSLOCALIDS row for the company is deleted.
                        getMypersonalMappings.CommandText = "DELETE FROM GSLOCALIDS WHERE CompanyID = @CompanyID";
                        getMypersonalMappings.Parameters.AddWithValue("@CompanyID", CompanyID);
                        for (int i = 0; i < reportingJurs.Count; i++)
                        {
                            getMypersonalMappings.Parameters.AddWithValue("@loc" + i, reportingJurs[i]);
                        }

                        if (stmpString.Length > 0)
                        {
                            // Drops the trailing comma before the list is wrapped in parentheses.
                            stmpString = stmpString.Substring(0, stmpString.Length - 1); //remove comma
                            stmpString = "(" + stmpString + ")";
                            getMypersonalMappings.CommandText = getMypersonalMappings.CommandText + " AND LOCALITY NOT IN " +
                                                                stmpString;
                        }
                        Logger.WriteToLog("Deleting from LOCALIDs: " + getMypersonalMappings.CommandText);
                        getMypersonalMappings.ExecuteNonQuery();
                        getMypersonalMappings.Parameters.Clear();
                        // Removes all of the company's old rows, including those listed in
                        // gpCodesThatNeedToBeRemapped that got no new pair.
                        getMypersonalMappings.CommandText = "DELETE FROM GSLOCALMAP WHERE CompanyID = @CompanyID";
                        getMypersonalMappings.Parameters.AddWithValue("@CompanyID", CompanyID);
                        Logger.WriteToLog("Removing old mapping");
                        getMypersonalMappings.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the three lookup tables and the code dictionary from one service call. States and
        /// (state, tax type) pairs keep their first-seen order and are de-duplicated with lists.
        /// Tuple equality compares values, so Contains finds repeated pairs. Dictionary.Add throws
        /// on a repeated trimmed LocalTax, which aborts setup.
        /// </summary>
        private void FillSyvetixLocalTables(DataTable gsLocalTaxTypes, DataTable gsLocalTaxCodes, DataTable states)
        {
            PeldaRelSoapClient gs = new PeldaRelSoapClient();
            string errorMessage = null;
            BriefLocalCode4[] allBriefLocalCodes = gs.GetAllBriefLocalCodes5(out errorMessage, "YOUR_SERVICE_KEY");

            if (!string.IsNullOrEmpty(errorMessage))
            {
                // WizSetupPage catches and logs this, so the grid is never initialized.
                throw new Exception(errorMessage);
            }

            // Rebuilt on every setup, so codes from an earlier call do not remain.
            gsCodesToStateAndTaxTypesAndDescriptions = new Dictionary<string, Tuple<string, string, string>>();

            List<string> states_uniquifier = new List<string>();
            List<Tuple<string, string>> types_uniquifier = new List<Tuple<string, string>>();
            foreach (BriefLocalCode4 tmp in allBriefLocalCodes)
            {
                gsCodesToStateAndTaxTypesAndDescriptions.Add(tmp.LocalTax.Trim(), Tuple.Create<string, string, string>(tmp.State.Trim(), tmp.LocalTaxType.Trim(), tmp.Description));

                Tuple<string, string> tmpTuple = Tuple.Create<string, string>(tmp.State.Trim(), tmp.LocalTaxType.Trim());

                if (!states_uniquifier.Contains(tmp.State.Trim()))
                {
                    states.Rows.Add(tmp.State.Trim());
                    states_uniquifier.Add(tmp.State.Trim());
                }

                if (!types_uniquifier.Contains(tmpTuple))
                {
                    gsLocalTaxTypes.Rows.Add(tmpTuple.Item1, tmpTuple.Item2);
                    types_uniquifier.Add(tmpTuple);
                }

                gsLocalTaxCodes.Rows.Add(tmp.State.Trim(), tmp.LocalTaxType.Trim(), tmp.FullFriendlyName, tmp.LocalTax.Trim());
            }
        }
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SLAtlasLocalW2Mapper));
            this.localMapper = new Syvetix.Controls.GenericMapper();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // localMapper
            // 
            this.localMapper.AllowMoreRows = true;
            this.localMapper.AlternatingBackColor = System.Drawing.Color.Gainsboro;
            this.localMapper.BackColor = System.Drawing.Color.White;
            this.localMapper.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(211)))), ((int)(((byte)(206)))));
            this.localMapper.Location = new System.Drawing.Point(3, 41);
            this.localMapper.MainBackColor = System.Drawing.Color.White;
            this.localMapper.Name = "localMapper";
            this.localMapper.Size = new System.Drawing.Size(497, 209);
            this.localMapper.TabIndex = 15;
            this.localMapper.RowDeleted += new Syvetix.Controls.GenericRow.RowDeletedHandler(this.localMapper_RowDeleted);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(497, 34);
            this.label1.TabIndex = 6;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(503, 48);
            this.panel1.TabIndex = 14;
            // 
            // SLAtlasLocalW2Mapper
            // 
            this.Controls.Add(this.localMapper);
            this.Controls.Add(this.panel1);
            this.MacroStep = "Select Options";
            this.Name = "SLAtlasLocalW2Mapper";
            this.Size = new System.Drawing.Size(503, 280);
            this.WizDescription = "Identify the Dynamics local tax codes to include in your report.";
            this.WizTitle = "Local Tax Code Identification";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Deletes the pair from the database as soon as the grid row is removed, because
        /// SaveLocalMappingData writes only rows that are still present. A null row, an empty value
        /// array or an empty first value (the SL code) does nothing.
        /// </summary>
        private void localMapper_RowDeleted(GenericRow deletedGenericRow, EventArgs ea)
        {
            if (deletedGenericRow != null)
            {
                if (((object[])deletedGenericRow.RowValues).Length > 0)
                {
                    if (!string.IsNullOrEmpty((string)((object[])deletedGenericRow.RowValues)[0]))
                    {
                        using (SqlConnection con = SqlUtils.GetNewConnection(solState.ConnectionString))
                        {
                            SqlCommand command = new SqlCommand("if exists (select * from gslmapping where sllocaltax = @sllocaltax and CompanyID = @Companyid) delete from gslmapping where sllocaltax = @sllocaltax and CompanyID = @CompanyID ", con);
                            command.Parameters.AddWithValue("@sllocaltax", ((object[])deletedGenericRow.RowValues)[0]);
                            command.Parameters.AddWithValue("@CompanyID", solState.CompanyID);
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
        }
    }
}
