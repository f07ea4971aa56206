/*
 * Builds a panel of key/value edit controls for company fields that a form uses but that no other
 * company editor claims, plus state-company, local-company and e-parameter fields, and reads the
 * edited values back out. Init sorts the utilized fields into four groups with the Supports*
 * predicates and sizes a two-column layout. It then loads each field's current value from the data
 * provider into a control through AddControl, which records the control in EditControls with its
 * group. CompanyAdditionalInfo, CompanyStateInfo, CompanyLocalInfo and EParameters later read
 * those controls by group, so they return data only after Init has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Syvetix.GALVADOR.Editor.Controls
{
    public class CompanyAdditionalInfoEditor : BasePTSEditControl
    {
        public delegate void FieldChangedEventHandler(string fieldName, object oldValue, object newValue);
        /// <summary>
        /// Raised with the field name and the old and new values whenever any control created by
        /// AddControl reports a change.
        /// </summary>
        public event FieldChangedEventHandler FieldChanged;
        /// <summary>
        /// Maps each e-parameter name to the data type string the provider gave at load time, so
        /// EParameters can write the same type back. Names not found in the provider get no entry.
        /// </summary>
        private Dictionary<string, string> EParameterDataTypeMapping;
        /// <summary>
        /// Holds every control built in Init, keyed by field name and tagged with its group. It
        /// includes the non-editable columns kept out of the panel, so the getters and the error
        /// count still see them.
        /// </summary>
        private Dictionary<string, AdditionalControlInfo2> EditControls;
        /// <summary>
        /// Number of controls per panel column. Init computes it before any control is added,
        /// because the ControlAdded handler divides by it.
        /// </summary>
        private int totalRows = 0;
        /// <summary>
        /// Fields routed to state-company controls. The same list also keeps these fields out of
        /// the general company group.
        /// </summary>
        private static List<string> StateCompanyData = new List<string>() { "StateW2ID", "DisabilityPlanTypeCode", "PrivateDisabilityPlanNumber", "FamilyLeaveInsurancePlanNumber"
            , "StateSutaID", "SutaWageBase", "SutaTaxRate", "EmploymentTrainingRate", "SeasonalCode", "DefaultSeasonalIndicator", "AreaCode", "RemitterNumber"
            , "ProviderID", "DocControlNumber", "IndustryCode", "DisabilityTaxRate", "MultiUnitNumber"};
        private static List<string> LocalCompanyData = new List<string>() { "LocalW2ID", "CombinedReportingJurisdiction" };
        /// <summary>
        /// Fields that get a control and are returned with the other values, but are never placed
        /// in the panel, so the user cannot edit them.
        /// </summary>
        private List<string> NonEditableColumns = new List<string> { "CreationDate", "ReportingDate" };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private KeyValueTextControl keyValueTextControl1;

        public CompanyAdditionalInfoEditor()
        {
            InitializeComponent();
        }

        public override decimal AddOrder
        {
            get { return 4; }
        }

        public override void Init(List<UtilizedDataCollector.UtilizedDataField> utilizedData, IDataProvider dataProvider, string companyID, string state, string localCode,
                    string atlasType, PTSEditForm parentEditForm)
        {
            base.Init(utilizedData, dataProvider, companyID, state, localCode, atlasType, parentEditForm);

            EParameterDataTypeMapping = new Dictionary<string, string>();

            EditControls = new Dictionary<string, AdditionalControlInfo2>();
            // Clearing the panel removes the designer's placeholder and any controls from an
            // earlier Init, so only the fields added below are shown.
            flowLayoutPanel1.Controls.Clear();

            // When a state is given, a StateW2ID field under StateCompanies is added to the
            // caller's list if it is absent, so that field always gets a state control. The local
            // block below does the same for LocalW2ID.
            if (!string.IsNullOrEmpty(state))
            {
                var d = utilizedData.FirstOrDefault(s => (s.FieldName == "StateW2ID" && s.ParentDataEntity.Name == "StateCompanies"));
                if (d == null)
                {
                    d = new UtilizedDataCollector.UtilizedDataField();
                    d.ParentDataEntity = new UtilizedDataCollector.LoopingDataEntity() { Name = "StateCompanies" };
                    d.FieldName = "StateW2ID";
                    utilizedData.Add(d);
                }
            }
            
            if (!string.IsNullOrEmpty(localCode))
            {
                var d = utilizedData.FirstOrDefault(s => (s.FieldName == "LocalW2ID" && s.ParentDataEntity.Name == "LocalCompanies"));
                if (d == null)
                {
                    d = new UtilizedDataCollector.UtilizedDataField();
                    d.ParentDataEntity = new UtilizedDataCollector.LoopingDataEntity() { Name = "LocalCompanies" };
                    d.FieldName = "LocalW2ID";
                    utilizedData.Add(d);
                }
            }

            // Each predicate picks out its own group. E-parameter types are translated from the
            // provider's names to System type names so AddControl can choose a control kind.
            var companyInfo = utilizedData.Where(d => SupportsCompanyInfo(d)).Select(u => new FieldNameAndDataType(u.FieldName, u.DataType, u.IsRequired)).ToList();
            var stateCompanyInfo = utilizedData.Where(d => SupportsStateCompanyInfo(d)).Select(u => new FieldNameAndDataType(u.FieldName, u.DataType, u.IsRequired)).ToList();
            var localCompanyInfo = utilizedData.Where(d => SupportsLocalCompanyInfo(d)).Select(u => new FieldNameAndDataType(u.FieldName, u.DataType, u.IsRequired)).ToList();
            var eparameterInfo = utilizedData.Where(d => SupportsEParameterInfo(d)).Select(u => new FieldNameAndDataType(u.FieldName
                , GetSystemDataTypeFromEParameterDataType(u.DataType), u.IsRequired)).ToList();

            // Only fields that will be placed in the panel are counted, so the row count matches
            // what the ControlAdded handler sees. Example: 5 visible fields give ((5 - 1) / 2) + 1
            // = 3 rows, laid out as columns of 3 and 2. With 0 fields, integer division of -1 by 2
            // gives 0, so totalRows is 1.
            int total = (companyInfo.Count(c => !NonEditableColumns.Contains(c.FieldName)) 
                        + stateCompanyInfo.Count(c => !NonEditableColumns.Contains(c.FieldName)) 
                        + localCompanyInfo.Count(c => !NonEditableColumns.Contains(c.FieldName)) 
                        + eparameterInfo.Count(c => !NonEditableColumns.Contains(c.FieldName)));
            int colCount = 2;
            totalRows = ((total - 1) / colCount) + 1;
            // The groups are added in this order, which is also their order in the panel.
            AddCompanyControls(utilizedData, dataProvider, companyInfo);
            AddStateCompanyControls(utilizedData, dataProvider, stateCompanyInfo);
            AddLocalCompanyControls(utilizedData, dataProvider, localCompanyInfo);
            AddEParameterControls(utilizedData, dataProvider, eparameterInfo);
        }

        private void AddEParameterControls(List<UtilizedDataCollector.UtilizedDataField> utilizedData, IDataProvider dataProvider, List<FieldNameAndDataType> eparameterInfo)
        {
            foreach (var dat in eparameterInfo)
            {
                // Every provider parameter with a matching Name is visited, so if several share a
                // name, the last one's Value and DataType are used. A name that is not found keeps
                // the default value and gets no mapping entry.
                object value = GetDefaultValue(dat.DataType); //Start off with a default
                foreach (var p in dataProvider.EParameters)
                {
                    if (p.ContainsKey("Name") && (string)p["Name"] == dat.FieldName)
                    {
                        if (p.ContainsKey("Value"))
                        {
                            value = p["Value"];
                        }
                        // The type is reset to string before the check, so a matched parameter
                        // without a DataType key is written back as string.
                        EParameterDataTypeMapping[dat.FieldName] = "string"; //First Start off with a default
                        if (p.ContainsKey("DataType"))
                        {
                            EParameterDataTypeMapping[dat.FieldName] = (string)p["DataType"];
                        }
                    }
                }
                AddControl(dat.FieldName, value, dat.DataType, AdditionalControlInfo2.AdditionalInfoType.EParameter, dat.Required);
            }
        }
        
        private void AddCompanyControls(List<UtilizedDataCollector.UtilizedDataField> utilizedData, IDataProvider dataProvider, List<FieldNameAndDataType> companyInfo)
        {
            // Reporting and creation dates come from the submitter company rather than from the
            // edited one. The submitter check and the match check run in the same loop, so only a
            // submitter reached at or before the matching company supplies them.
            var extraValues = new Dictionary<string, object>();
            foreach (var company in dataProvider.Companies)
            {
                if (company.GetBoolean("IsSubmitter"))
                {
                    foreach (var dat in companyInfo)
                    {
                        if (dat.FieldName == "ReportingDate")
                            extraValues.Add(dat.FieldName, company[dat.FieldName]);
                        if (dat.FieldName == "CreationDate")
                            extraValues.Add(dat.FieldName, company[dat.FieldName]);
                    }
                }

                if (company.GetString("CompanyID") == this.CompanyID)
                {
                    foreach (var dat in companyInfo)
                    {
                        // The value is taken from the submitter first, then from the company's own
                        // record, then from the type default.
                        object value = GetDefaultValue(dat.DataType);
                        if (extraValues.ContainsKey(dat.FieldName))
                            value = extraValues[dat.FieldName];
                        else if (company.ContainsKey(dat.FieldName))
                            value = company[dat.FieldName];
                        AddControl(dat.FieldName, value, dat.DataType, AdditionalControlInfo2.AdditionalInfoType.Company, dat.Required);
                    }
                }
            }
        }
        
        private void AddStateCompanyControls(List<UtilizedDataCollector.UtilizedDataField> utilizedData, IDataProvider dataProvider, List<FieldNameAndDataType> stateCompanyInfo)
        {
            // Only the record whose CompanyID equals this editor's gets controls in this state's
            // list. Fields missing from that record fall back to defaults.
            foreach (var company in dataProvider.CompaniesForState(this.State))
            {
                if (company.GetString("CompanyID") == this.CompanyID)
                {
                    foreach (var dat in stateCompanyInfo)
                    {
                        object value = GetDefaultValue(dat.DataType);
                        if (company.ContainsKey(dat.FieldName))
                        {
                            value = company[dat.FieldName];
                        }
                        AddControl(dat.FieldName, value, dat.DataType, AdditionalControlInfo2.AdditionalInfoType.StateCompany, dat.Required);
                    }
                }
            }
        }
        
        private void AddLocalCompanyControls(List<UtilizedDataCollector.UtilizedDataField> utilizedData, IDataProvider dataProvider, List<FieldNameAndDataType> localCompanyInfo)
        {
            // Uses the same matching as the state group, over the companies listed for this state
            // and local code.
            foreach (var company in dataProvider.CompaniesForLocal(this.State, this.LocalCode))
            {
                if (company.GetString("CompanyID") == this.CompanyID)
                {
                    foreach (var dat in localCompanyInfo)
                    {
                        object value = GetDefaultValue(dat.FieldName);
                        if (company.ContainsKey(dat.FieldName))
                        {
                            value = company[dat.FieldName];
                        }
                        AddControl(dat.FieldName, value, dat.DataType, AdditionalControlInfo2.AdditionalInfoType.LocalCompany, dat.Required);
                    }
                }
            }
        }
        
        /// <summary>
        /// Chooses the control kind by the exact System type name. A value of any other runtime
        /// type is not converted: a boxed int passed for a System.Decimal field shows 0, and an
        /// unknown type gets a text control showing the value's ToString().
        /// </summary>
        private void AddControl(string name, object value, string dataType, AdditionalControlInfo2.AdditionalInfoType infoType, bool required)
        {
            BaseKeyValueControl control = null;
            if (dataType == "System.Boolean")
            {
                bool n = false;
                if (value is bool)
                    n = (bool)value;
                control = new KeyValueBooleanControl(name, n, dataType, false);
            }
            else if (dataType == "System.DateTime")
            {
                DateTime n = DateTime.MinValue;
                if (value is DateTime)
                    n = (DateTime)value;
                control = new KeyValueDateTimeControl(name, n, dataType, false);
            }
            else if (dataType == "System.Decimal")
            {
                decimal n = 0;
                if (value is decimal)
                    n = (decimal)value;
                control = new KeyValueTextControl(name, n, dataType, false, required, "{0}");
            }
            else if (dataType == "System.Int32")
            {
                int n = 0;
                if (value is int)
                    n = (int)value;
                control = new KeyValueTextControl(name, n, dataType, false, required, "{0}");
            }
            else
            {
                string n = "";
                if (value != null)
                    n = value.ToString();
                control = new KeyValueTextControl(name, n, dataType, false, required, "{0}");
            }
            // Every control is wired to the forwarding handler, including those kept out of the
            // panel.
            control.ValueChanged += new BaseKeyValueControl.ValueChangedEventHandler(editControl_ValueChanged);
            bool skip = NonEditableColumns.Contains(name);
            if (!skip)
            {
                flowLayoutPanel1.Controls.Add(control);
            }

            // Dictionary.Add throws if a field name is added twice, so each name can appear in
            // only one group.
            EditControls.Add(name, new AdditionalControlInfo2(control, infoType));
        }

        private void editControl_ValueChanged(string fieldName, object oldValue, object newValue)
        {
            if (FieldChanged != null)
                FieldChanged(fieldName, oldValue, newValue);
        }
        
        /// <summary>
        /// Gives false for booleans, DateTime.MinValue for dates, and an empty string for every
        /// other type name, including decimals and integers. AddControl then turns that empty
        /// string into 0 for those numeric types.
        /// </summary>
        private object GetDefaultValue(string dataType)
        {
            object value = "";
            if (dataType == "System.Boolean")
                value = false;
            else if (dataType == "System.DateTime")
                value = DateTime.MinValue;
            return value;
        }
        
        private FlowLayoutPanel GetPanelToAddTo()
        {
            return this.flowLayoutPanel1;
        }

        /// <summary>
        /// Types not listed here, including enum and password, map to System.String.
        /// </summary>
        private string GetSystemDataTypeFromEParameterDataType(string eparameterDataType)
        {
            string ret = "System.String"; //Until proven otherwise
            switch (eparameterDataType)
            {
                case "money":
                case "numeric":
                ret = "System.Decimal";
                break;

                case "boolean":
                ret = "System.Boolean";
                break;

                case "date":
                ret = "System.DateTime";
                break;

                case "enum":
                case "password":
                case "string":
                default:
                break;
            }
            return ret;
        }

        /// <summary>
        /// Rebuilt on each read from the current values of the company-group controls, with
        /// CompanyID added first. A control keyed CompanyID would overwrite that entry through the
        /// indexer.
        /// </summary>
        public Dictionary<string, object> CompanyAdditionalInfo
        {
            get 
            {
                var newValues = new Dictionary<string, object>();
                newValues.Add("CompanyID", CompanyID);
                foreach (var control in EditControls.Values.Where(v => v.InfoType == AdditionalControlInfo2.AdditionalInfoType.Company).Select(v => v.EditControl))
                {
                    var v = control.GetCurrentValue();
                    newValues[v.Key] = v.Value;
                }
                return newValues;
            }
        }

        /// <summary>
        /// Searches all groups and returns the value of the first control whose key matches, or
        /// null when none does.
        /// </summary>
        public object GetValue(string fieldName)
        {
            object ret = EditControls.Values.Where(v => v.EditControl.GetCurrentValue().Key == fieldName)
                .Select(c => c.EditControl.GetCurrentValue().Value).FirstOrDefault();
            return ret;
        }
        
        /// <summary>
        /// An empty or null companyID or state acts as a wildcard; any other value must equal this
        /// editor's own, otherwise null is returned. Example: CompanyStateInfo(null, this editor's
        /// state) returns this editor's state values.
        /// </summary>
        public Dictionary<string, object> CompanyStateInfo(string companyID, string state)
        {
            if (string.IsNullOrEmpty(companyID) || this.CompanyID == companyID)
            {
                if (string.IsNullOrEmpty(state) || this.State == state)
                {
                    var newValues = new Dictionary<string, object>();
                    newValues.Add("CompanyID", CompanyID);
                    newValues.Add("State", State);
                    foreach (var control in EditControls.Values.Where(v => v.InfoType == AdditionalControlInfo2.AdditionalInfoType.StateCompany).Select(v => v.EditControl))
                    {
                        var v = control.GetCurrentValue();
                        newValues[v.Key] = v.Value;
                    }
                    return newValues;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Uses the same matching as CompanyStateInfo, with localCode as a third filter and
        /// LocalCode added to the result.
        /// </summary>
        public Dictionary<string, object> CompanyLocalInfo(string companyID, string state, string localCode)
        {
            if (string.IsNullOrEmpty(companyID) || this.CompanyID == companyID)
            {
                if (string.IsNullOrEmpty(state) || this.State == state)
                {
                    if (string.IsNullOrEmpty(localCode) || this.LocalCode == localCode)
                    {
                        var newValues = new Dictionary<string, object>();
                        newValues.Add("CompanyID", CompanyID);
                        newValues.Add("State", State);
                        newValues.Add("LocalCode", LocalCode);
                        foreach (var control in EditControls.Values.Where(v => v.InfoType == AdditionalControlInfo2.AdditionalInfoType.LocalCompany).Select(v => v.EditControl))
                        {
                            var v = control.GetCurrentValue();
                            newValues[v.Key] = v.Value;
                        }
                        return newValues;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// An iterator, so each enumeration rereads the controls and yields one Name/Value/DataType
        /// dictionary per e-parameter control. A null value becomes an empty string, and a name
        /// with no mapping gets the type string.
        /// </summary>
        public IEnumerable<Dictionary<string, object>> EParameters
        {
            get
            {
                foreach (BaseKeyValueControl control in EditControls.Values.Where(v => v.InfoType == AdditionalControlInfo2.AdditionalInfoType.EParameter).Select(v => v.EditControl))
                {
                    var v = control.GetCurrentValue();
                    var value = new Dictionary<string, object>();
                    value["Name"] = v.Key;
                    value["Value"] = v.Value != null ? v.Value : "";
                    value["DataType"] = EParameterDataTypeMapping.ContainsKey(v.Key) ? EParameterDataTypeMapping[v.Key] : "string";
                    yield return value;
                }
            }
        }

        /// <summary>
        /// Matches any entity whose name contains Companies, which also covers StateCompanies and
        /// LocalCompanies. The state and local field lists are therefore excluded here, along with
        /// totals and fields handled by the other company editors.
        /// </summary>
        private bool SupportsCompanyInfo(UtilizedDataCollector.UtilizedDataField dataField)
        {
            if (dataField.ParentDataEntity.Name.Contains("Companies") && !dataField.IsTotal
                && !CompanyInfoEditor.SupportedData.Contains(dataField.FieldName)
                && !ContactInfoEditor.SupportedData.Contains(dataField.FieldName)
                && !DesignatedEntityInfoEditor.SupportedData.Contains(dataField.FieldName)
                && !CompanyALEMemberInfoEditor.SupportedData.Contains(dataField.FieldName)
                && !CompanyOtherALEMemberInfoEditor.SupportedData.Contains(dataField.FieldName)
                && !StateCompanyData.Contains(dataField.FieldName)
                && !LocalCompanyData.Contains(dataField.FieldName))
            {
                return true;
            }
            return false;
        }
        private bool SupportsStateCompanyInfo(UtilizedDataCollector.UtilizedDataField dataField)
        {
            if ((dataField.ParentDataEntity.Name == "StateCompanies")
                && (StateCompanyData.Contains(dataField.FieldName)))
            {
                return true;
            }
            return false;
        }
        private bool SupportsLocalCompanyInfo(UtilizedDataCollector.UtilizedDataField dataField)
        {
            if ((dataField.ParentDataEntity.Name == "LocalCompanies")
                && (LocalCompanyData.Contains(dataField.FieldName)))
            {
                return true;
            }
            return false;
        }
        private bool SupportsEParameterInfo(UtilizedDataCollector.UtilizedDataField dataField)
        {
            if (dataField.ParentDataEntity.Name == "EParameters")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as one field falls in any of the four groups; an empty list gives
        /// false.
        /// </summary>
        public override bool SupportsData(List<UtilizedDataCollector.UtilizedDataField> utilizedData)
        {
            foreach (var d in utilizedData)
            {
                if (SupportsCompanyInfo(d) || SupportsStateCompanyInfo(d) || SupportsLocalCompanyInfo(d) || SupportsEParameterInfo(d))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Counts invalid controls in all groups, including those kept out of the panel.
        /// </summary>
        public override int GetCurrentErrors()
        {
            int count = 0;
            foreach (var edit in EditControls.Values.Select(s => s.EditControl))
            {
                if (edit.IsValid == false)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Runs for each control added to the top-down panel. Controls past the first column are
        /// widened by 6 pixels, and a flow break after every totalRows-th control starts a new
        /// column. Example: with totalRows 3, the third control breaks the column, and the fourth
        /// to sixth controls are widened.
        /// </summary>
        private void flowLayoutPanel1_ControlAdded(object sender, ControlEventArgs e)
        {
            if ((this.flowLayoutPanel1.Controls.Count > totalRows))
            {
                e.Control.Size = new System.Drawing.Size(e.Control.Size.Width + 6, e.Control.Size.Height);
            }
            if ((this.flowLayoutPanel1.Controls.Count % totalRows) == 0)
            {
                this.flowLayoutPanel1.SetFlowBreak(e.Control, true);
            }
            else
            {
                this.flowLayoutPanel1.SetFlowBreak(e.Control, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the bold heading label docked to the top and the auto-sizing panel that fills
        /// the rest. The ControlAdded handler is attached after the placeholder control is added,
        /// so adding the placeholder does not run it.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.keyValueTextControl1 = new KeyValueTextControl();
            this.label10 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.keyValueTextControl1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(294, 38);
            this.flowLayoutPanel1.TabIndex = 19;
            this.flowLayoutPanel1.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanel1_ControlAdded);
            // 
            // keyValueTextControl1
            // 
            this.keyValueTextControl1.AutoSize = true;
            this.keyValueTextControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.keyValueTextControl1.DataType = null;
            this.keyValueTextControl1.FieldName = null;
            this.keyValueTextControl1.IsValid = false;
            this.keyValueTextControl1.Location = new System.Drawing.Point(0, 3);
            this.keyValueTextControl1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.keyValueTextControl1.Name = "keyValueTextControl1";
            this.keyValueTextControl1.Padding = new System.Windows.Forms.Padding(3);
            this.keyValueTextControl1.ReadOnly = false;
            this.keyValueTextControl1.Size = new System.Drawing.Size(294, 32);
            this.keyValueTextControl1.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(227, 16);
            this.label10.TabIndex = 18;
            this.label10.Text = "Additional Company Information";
            // 
            // CompanyAdditionalInfoEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.label10);
            this.Name = "CompanyAdditionalInfoEditor";
            this.Size = new System.Drawing.Size(294, 54);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
