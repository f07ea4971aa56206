/*
 * Builds a panel of labelled total values for an editor form from its utilized data fields. Init
 * picks the fields that are flagged IsTotal or appear in PTSEditorUtils.TotalColumns, sorts them
 * by that list's OrderBy value, and calls SetTotalFunction to bind each computed total to a data
 * provider delegate. It then evaluates totals through GetTotal and creates one KeyValueTextControl
 * per total, kept in EditControls. UpdateTotal recomputes one computed total and can rebuild the
 * panel through AddTotalsDynamic, which hides zero computed totals and shades every other row.
 * Totals reports the field-flagged totals, and Init must run before UpdateTotal or Totals because
 * EditControls is created there.
 */
using System;
using static Syvetix.GALVADOR.UtilizedDataCollector;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR.Editor.Controls
{
    /// <summary>
    /// Summary description for TotalsInfoEditor.
    /// </summary>
    public class TotalsInfoEditor : BasePTSEditControl
    {
        /// <summary>
        /// Fields chosen as totals in Init, paired with their summary settings; after Init they are
        /// held in display order.
        /// </summary>
        private List<TotalInfo> TotalsUsed;

        /// <summary>
        /// Maps each total name to its edit control and TotalInfo. UpdateTotal and Totals look
        /// totals up here, and AddTotalsDynamic walks its values to lay out the panel.
        /// </summary>
        Dictionary<string, TotalControlInfo> EditControls;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Sample row from the designer; AddTotalsDynamic clears the panel at the end of Init, so
        /// it does not remain among the totals.
        /// </summary>
        private KeyValueTextControl keyValueTextControl1;
        
        public TotalsInfoEditor() : base()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Controls the order in which the control will be added when multiple controls are supported
        /// on the same datatable.
        /// </summary>
        public override Decimal AddOrder
        {
            get
            {
                // Fixed add order of 6 that this editor reports for the AddOrder property.
                return 6;
            }
        }

        public override Decimal InitializationOrder
        {
            get
            {
                // Fixed initialization order of 10 that this editor reports.
                return 10;
            }
        }

        public override void Init(List<UtilizedDataField> utilizedData, IDataProvider dataProvider, string companyID, string state, string localCode, string atlasType, PTSEditForm parentEditForm)
        {
            // Base initialization runs before anything below reads State, LocalCode, CompanyID or
            // ParentEditForm.
            base.Init(utilizedData, dataProvider, companyID, state, localCode, atlasType, parentEditForm);
            // EditControls is rebuilt on every Init. AddTotalsDynamic clears the panel afterwards,
            // so controls from an earlier Init are not shown again.
            this.EditControls = new Dictionary<string, TotalControlInfo>();
                      
            // Lookup from field name to summary settings. ToDictionary throws if TotalColumns
            // holds the same FieldName twice.
            var availableTotals = PTSEditorUtils.TotalColumns.ToDictionary(t => t.FieldName, t => t);

            // A field is kept when it is flagged IsTotal or named in TotalColumns. A flagged field
            // with no entry in TotalColumns gets a default federal Sum summary with format "{0}"
            // and order 0.
            TotalsUsed = utilizedData.Where(d => d.IsTotal || availableTotals.ContainsKey(d.FieldName)).Select(s => new TotalInfo(s.FieldName, null, s, (availableTotals.ContainsKey(s.FieldName))?availableTotals[s.FieldName]:new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, s.FieldName, DevExpress.Data.SummaryItemType.Sum, "{0}", 0m))).ToList();

            // Pull the totals from the current list of totals used up into a dictionary sorted by the list OrderBy value as defined in PTSEditorUtils.TotalColumns
            // Then no need to do this in the loop
            //
            Dictionary<TotalInfo, Decimal> listOrdering = new Dictionary<TotalInfo, Decimal>();
            // Precomputes the sort key for each total so the OrderBy below only needs a lookup. A
            // total absent from TotalColumns sorts with key 0.
            foreach (TotalInfo t in TotalsUsed)
            {
                Decimal orderBy = 0;
                if (availableTotals.ContainsKey(t.TotalName))
                {
                    orderBy = availableTotals[t.TotalName].OrderBy;
                }
                listOrdering[t] = orderBy;
            }

            // LINQ OrderBy is stable, so equal keys keep the order of utilizedData. For example, A
            // (order 3), B (absent, 0) and C (order 1) come out as B, C, A.
            TotalsUsed = TotalsUsed.OrderBy(t => listOrdering[t]).ToList();
            
            foreach (TotalInfo ti in TotalsUsed)
            {
                // Totals default to a decimal zero; the type string also chooses between the Count
                // and Total provider calls in SetTotalFunction.
                object total = 0m;
                string type = "System.Decimal";
                
                // Names ending in "Indicator" or starting with "WorkedOn12th", plus WeeksWorked
                // and HoursWorked, are treated as integer counts with an Int32 zero.
                if (ti.TotalName.EndsWith("Indicator") ||
                    ti.TotalName.StartsWith("WorkedOn12th") ||
                    ti.TotalName == "WeeksWorked" ||
                    ti.TotalName == "HoursWorked")
                {
                    total = 0;
                    type = "System.Int32";
                }

                // Only affects totals not flagged IsTotal; flagged fields keep the Function they
                // already carry.
                this.SetTotalFunction(ti, type);
                
                // Field-flagged totals are evaluated once here with their own Function. Computed
                // totals keep the zero until the UpdateTotal pass below, and a null result is
                // passed on to the control as-is.
                if (ti.UtilizedDataObject.IsTotal)
                {
                    total = this.GetTotal(ti.UtilizedDataObject.Function, ti.UtilizedDataObject.FunctionParams, dataProvider);
                }

                // Companies gets no control, so UpdateTotal ignores it and Totals never reports
                // it, even though a function may have been bound to it.
                if (ti.TotalName == "Companies") continue;
                // Employees is forced to a computed total. A flagged Employees field was skipped
                // by SetTotalFunction, so later updates reuse the Function it arrived with. Its
                // control becomes read-only and Totals leaves it out.
                if (ti.TotalName == "Employees")
                {
                    ti.UtilizedDataObject.IsTotal = false;
                }

                // Computed totals are read-only; field-flagged totals stay editable.
                this.AddControl(ti.TotalName, total, type, ti, !ti.UtilizedDataObject.IsTotal);
            }

            // Fills in every computed total. Passing false avoids rebuilding the layout once per
            // total.
            foreach (string totalName in this.EditControls.Keys)
            {
                this.UpdateTotal(totalName, false);
            }

            // One layout pass after all values are known. It also removes the designer sample row
            // and hides totals that computed to zero.
            this.AddTotalsDynamic();
        }

        /// <summary>
        /// Adds a new edit control for the given total to the list and registers it with its total information.
        /// </summary>
        /// <param name="name">Name of the total.</param>
        /// <param name="value">Current value of the total.</param>
        private void AddControl(string name, object value, string dataType, TotalInfo totalInfo, bool readOnly)
        {
            // The display format comes from the total's summary settings, so a default summary
            // shows the raw value with "{0}".
            KeyValueTextControl keyValueTextControl = new KeyValueTextControl(name, value, dataType, readOnly, false, totalInfo.SummaryInfo.FormatString);
            // Adding to the panel raises ControlAdded, which sets the flow break for this
            // position.
            this.flowLayoutPanel1.Controls.Add(keyValueTextControl);
            // Dictionary.Add throws if two totals share the same name.
            this.EditControls.Add(name, new TotalControlInfo(keyValueTextControl, totalInfo));
        }

        /// <summary>
        /// Assigns the data provider function and its parameters used to calculate the given total.
        /// </summary>
        private void SetTotalFunction(TotalInfo totalInfo, string type)
        {
            // Binds a provider call only for computed totals. The delegate's type later decides
            // how GetTotal supplies CompanyID and the parameter list.
            if (!totalInfo.UtilizedDataObject.IsTotal)
            {
                // Integer totals use the Count provider calls; all other types use the Total calls
                // in the else branch.
                if (type == "System.Int32")
                {
                    // For employee entities the summary's jurisdiction level picks the call. An
                    // entity that matches neither Employee nor Vendor gets no function, and
                    // GetTotal then returns null.
                    if (totalInfo.UtilizedDataObject.ParentDataEntity.Name.Contains("Employee"))
                    {
                        if (totalInfo.SummaryInfo.JurisdictionType == SummaryInfoItem.JurisdictionLevel.Local)
                        {
                            // Five string slots: GetTotal supplies CompanyID, and the four
                            // parameters below fill state, local code, a null municipal code and
                            // the column name.
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, string, string, string, Object>((dp, compID, st, loCd, munCd, col1) => dp.CountEmployeesForLocalColumn(compID, st, loCd, munCd, col1));
                            // Positional list: with CompanyID prepended it makes five strings,
                            // matching the six-argument delegate's branch in GetTotal, which needs
                            // more than three entries.
                            totalInfo.UtilizedDataObject.FunctionParams = new List<string> { this.State, this.LocalCode, null, totalInfo.TotalName };
                        }
                        else if (totalInfo.SummaryInfo.JurisdictionType == SummaryInfoItem.JurisdictionLevel.State)
                        {
                            // The provider call receives a null fourth argument; GetTotal fills
                            // company, state and column.
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, string, Object>((dp, compID, st, col1) => dp.CountEmployeesForStateColumn(compID, st, col1, null));
                            // Two entries, so GetTotal's four-argument branch, which needs more
                            // than one, calls it as (provider, CompanyID, State, TotalName).
                            totalInfo.UtilizedDataObject.FunctionParams = new List<string> { this.State, totalInfo.TotalName };
                        }
                        else if (totalInfo.SummaryInfo.JurisdictionType == SummaryInfoItem.JurisdictionLevel.Federal)
                        {
                            // Federal counts need only company and column; the single parameter is
                            // the total's own name.
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.CountFederalEmployeeColumn(compID, column));
                            totalInfo.UtilizedDataObject.FunctionParams = new List<string> { totalInfo.TotalName };
                        }
                    }
                    else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name.Contains("Vendor"))
                    {
                        // Vendor entities are matched by exact name. If none matches, Function
                        // keeps its earlier value while FunctionParams is still replaced below.
                        if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099MISC")
                        {
                            // The MISC, DIV, INT, OID, PATR, B, K, R and W2G calls pass null as
                            // their middle argument; the 1099S, 1098 and 1042S calls take only
                            // company and column.
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Count1099MiscColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099DIV")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Count1099DivColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099INT")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Count1099IntColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099OID")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Count1099OidColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099PATR")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Count1099PatrColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099B")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Count1099BColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099K")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Count1099KColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099R")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Count1099RColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099S")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Count1099SColumn(compID, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1098C")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Count1098CColumn(compID, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1098E")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Count1098EColumn(compID, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1098T")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Count1098TColumn(compID, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1042S")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Count1042SColumn(compID, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "VendorW2G")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.CountW2GColumn(compID, null, column));
                        }

                        // Every vendor delegate has the three-argument shape, so one entry holding
                        // the column name is enough.
                        totalInfo.UtilizedDataObject.FunctionParams = new List<string> { totalInfo.TotalName };
                    }
                }
                else
                {
                    // Same dispatch as above, using the Total provider calls for non-integer
                    // totals.
                    if (totalInfo.UtilizedDataObject.ParentDataEntity.Name.Contains("Employee"))
                    {
                        if (totalInfo.SummaryInfo.JurisdictionType == SummaryInfoItem.JurisdictionLevel.Local)
                        {
                            // Same five-string layout as the local count, with a null municipal
                            // code.
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, string, string, string, Object>((dp, compID, st, loCd, munCd, col1) => dp.TotalEmployeesForLocalColumn(compID, st, loCd, munCd, col1));
                            // Matched by GetTotal's six-argument branch; as an example, State "X"
                            // and local "Y" produce (provider, CompanyID, "X", "Y", null,
                            // TotalName).
                            totalInfo.UtilizedDataObject.FunctionParams = new List<string> { this.State, this.LocalCode, null, totalInfo.TotalName };
                        }
                        else if (totalInfo.SummaryInfo.JurisdictionType == SummaryInfoItem.JurisdictionLevel.State)
                        {
                            // Unlike the state count, this call takes no extra null argument.
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, string, Object>((dp, compID, st, col1) => dp.TotalEmployeesForStateColumn(compID, st, col1));
                            totalInfo.UtilizedDataObject.FunctionParams = new List<string> { this.State, totalInfo.TotalName };
                        }
                        else if (totalInfo.SummaryInfo.JurisdictionType == SummaryInfoItem.JurisdictionLevel.Federal)
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.TotalFederalEmployeeColumn(compID, column));
                            totalInfo.UtilizedDataObject.FunctionParams = new List<string> { totalInfo.TotalName };
                        }
                    }
                    else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name.Contains("Vendor"))
                    {
                        if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099MISC")
                        {
                            // Vendor total calls mirror the count calls above, including the null
                            // middle argument on the same forms.
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Total1099MiscColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099DIV")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Total1099DivColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099INT")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Total1099IntColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099OID")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Total1099OidColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099PATR")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Total1099PatrColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099B")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Total1099BColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099K")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Total1099KColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099R")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Total1099RColumn(compID, null, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1099S")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Total1099SColumn(compID, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1098C")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Total1098CColumn(compID, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1098E")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Total1098EColumn(compID, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1098T")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Total1098TColumn(compID, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "Vendor1042S")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.Total1042SColumn(compID, column));
                        }
                        else if (totalInfo.UtilizedDataObject.ParentDataEntity.Name == "VendorW2G")
                        {
                            totalInfo.UtilizedDataObject.Function = new Func<IDataProvider, string, string, Object>((dp, compID, column) => dp.TotalW2GColumn(compID, null, column));
                        }

                        // The column name is the only parameter; GetTotal adds the provider and
                        // CompanyID.
                        totalInfo.UtilizedDataObject.FunctionParams = new List<string> { totalInfo.TotalName };
                    }
                }
            }
        }

        public override int GetCurrentErrors()
        {
            // Counts invalid controls currently in the panel, so totals hidden by AddTotalsDynamic
            // are not counted. Every control in the panel must derive from BaseKeyValueControl for
            // the foreach cast.
            int errorCount = 0;
            foreach (BaseKeyValueControl kvPair in flowLayoutPanel1.Controls)
            {
                if (!kvPair.IsValid) errorCount++;
            }

            return errorCount;
        }

        /// <summary>
        /// Refreshes the order in which the current non-zero fields are displayed.
        /// </summary>
        private void AddTotalsDynamic()
        {
            // Clearing only detaches the controls; the same instances stay in EditControls and are
            // re-added below.
            this.flowLayoutPanel1.Controls.Clear();
            bool hasAddedAtLeastOneTotal = false;
            // Made visible first so an earlier empty rebuild that hid the editor is undone.
            this.Visible = true;
            // Counts shown rows from 1, so skipped totals do not break the alternating shading.
            Int32 i = 1;

            foreach (TotalControlInfo tci in this.EditControls.Values)
            {
                // A computed total is skipped when its value is a boxed Int32 or decimal zero;
                // field-flagged totals and values of any other type are always shown.
                object value = tci.EditControl.GetCurrentValue().Value;
                // totals coming straight from an atlas won't be 0 even when there are no records, so this way we can see all atlas totals
                // and satisfy other totals that may only be the ones that have a value greather than 0
                if (tci.TotalInfo.UtilizedDataObject.IsTotal == false && ((value is Int32 && (Int32)value == 0)||(value is decimal && (decimal)value == 0))) continue;

                //Toggles the highlighting of background colors to prevent any potential confusion on which value and display pairs belong with one another.
                if (i % 2 == 0)
                {
                    // Even-numbered shown rows are shaded. With three shown rows, row 2 is shaded
                    // and rows 1 and 3 are transparent.
                    tci.EditControl.BackColor = SystemColors.InactiveCaption;
                }
                else
                {
                    tci.EditControl.BackColor = Color.Transparent;
                }

                i += 1;

                // Re-adding fires ControlAdded, so flow breaks are recomputed for each control's
                // new position.
                this.flowLayoutPanel1.Controls.Add(tci.EditControl);
                this.flowLayoutPanel1.Visible = true;
                hasAddedAtLeastOneTotal = true;
            }

            if (hasAddedAtLeastOneTotal == false)
            {
                // The whole editor is hidden when every total was skipped.
                this.Visible = false;
            }
        }


        /// <summary>
        /// Updates a specific total on the current totals edit control.
        /// </summary>
        /// <param name="totalName">Name of the total to update.</param>
        public void UpdateTotal(string totalName, Boolean refreshAll)
        {
            // An unknown name updates nothing, but refreshAll still rebuilds the panel.
            if (this.EditControls.ContainsKey(totalName))
            {

                KeyValueTextControl kvTextControl = this.EditControls[totalName].EditControl;
                TotalInfo totalInfo = this.EditControls[totalName].TotalInfo;
                FieldNameAndDataType fieldDataType = (FieldNameAndDataType)kvTextControl.Tag;

                // Field-flagged totals are never recomputed, and this early return also skips the
                // refresh even when refreshAll is true.
                if(totalInfo.UtilizedDataObject.IsTotal)
                {
                    return;
                }
                // Uses the parent form's current data provider instead of the one passed to Init.
                object total = this.GetTotal(totalInfo.UtilizedDataObject.Function, totalInfo.UtilizedDataObject.FunctionParams, this.ParentEditForm.DataProvider);

                // A null result, from a missing function or a short parameter list, leaves the
                // displayed text unchanged.
                if (total != null)
                {
                    kvTextControl.TextBox.Text = string.Format(totalInfo.SummaryInfo.FormatString, total);
                }
            }

            if (refreshAll)
            {
                // Rebuilds the panel so a total that changed to or from zero is hidden or shown.
                AddTotalsDynamic();
            }
        }

        /// <summary>
        /// Retrieves the values for the totals defined in SetTotalFunction().
        /// Allows universal totals to accept an additional parameters, useful when one function can satisfy slightly different queries.
        /// </summary>
        /// <returns>Value of the given total.</returns>
        private object GetTotal(Object totalFunction, List<String> totalFunctionParams, IDataProvider dataProvider)
        {
            // Dispatches on the delegate's runtime type. The provider comes first, then
            // this.CompanyID, then the parameter list in order. Each branch needs at least as many
            // parameters as remaining slots; otherwise no branch runs and null is returned.
            Object returnValue = null;
                        
            if (totalFunction == null)
            {
                // Without a function, null tells UpdateTotal to keep the existing text.
                return returnValue;
            }
            else if(totalFunction is Func<IDataProvider, Object>)
            {
                Func<IDataProvider, Object> f = (Func<IDataProvider, Object>)totalFunction;
                // The first two shapes ignore the parameter list.
                returnValue = f(dataProvider);
            }
            else if (totalFunction is Func<IDataProvider, string, Object>)
            {
                Func<IDataProvider, string, Object> f = (Func<IDataProvider, string, Object>)totalFunction;
                returnValue = f(dataProvider, this.CompanyID);
            }
            else if (totalFunction is Func<IDataProvider, string, string, Object> && totalFunctionParams.Count > 0)
            {
                Func<IDataProvider, string, string, Object> f = (Func<IDataProvider, string, string, Object>)totalFunction;
                returnValue = f(dataProvider, this.CompanyID, totalFunctionParams[0]);
            }
            else if (totalFunction is Func<IDataProvider, string, string, string, Object> && totalFunctionParams.Count > 1)
            {
                Func<IDataProvider, string, string, string, Object> f = (Func<IDataProvider, string, string, string, Object>)totalFunction;
                returnValue = f(dataProvider, this.CompanyID, totalFunctionParams[0], totalFunctionParams[1]);
            }
            else if (totalFunction is Func<IDataProvider, string, string, string, string, Object> && totalFunctionParams.Count > 2)
            {
                Func<IDataProvider, string, string, string, string, Object> f = (Func<IDataProvider, string, string, string, string, Object>)totalFunction;
                returnValue = f(dataProvider, this.CompanyID, totalFunctionParams[0], totalFunctionParams[1], totalFunctionParams[2]);
            }
            else if (totalFunction is Func<IDataProvider, string, string, string, string, string, Object> && totalFunctionParams.Count > 3)
            {
                Func<IDataProvider, string, string, string, string, string, Object> f = (Func<IDataProvider, string, string, string, string, string, Object>)totalFunction;
                returnValue = f(dataProvider, this.CompanyID, totalFunctionParams[0], totalFunctionParams[1], totalFunctionParams[2], totalFunctionParams[3]);
            }
            else if (totalFunction is Func<IDataProvider, string, string, string, string, string, string, Object> && totalFunctionParams.Count > 4)
            {
                Func<IDataProvider, string, string, string, string, string, string, Object> f = (Func<IDataProvider, string, string, string, string, string, string, Object>)totalFunction;
                returnValue = f(dataProvider, this.CompanyID, totalFunctionParams[0], totalFunctionParams[1], totalFunctionParams[2], totalFunctionParams[3], totalFunctionParams[4]);
            }
            else if (totalFunction is Func<IDataProvider, string, DateTime, DateTime, Object> && totalFunctionParams.Count > 4)
            {
                Func<IDataProvider, string, DateTime, DateTime, Object> f = (Func<IDataProvider, string, DateTime, DateTime, Object>)totalFunction;
                // The date-range shape parses the first two entries as dates in the current
                // culture. If either fails to parse, the function is not called and the result
                // stays null.
                Boolean startDateParsed = DateTime.TryParse(totalFunctionParams[0], out DateTime startDate);
                Boolean endDateParsed = DateTime.TryParse(totalFunctionParams[1], out DateTime endDate);

                if (startDateParsed && endDateParsed)
                {
                    returnValue = f(dataProvider, this.CompanyID, startDate, endDate);
                }
            }

            // Null when nothing matched; otherwise whatever the provider call returned, which may
            // itself be null.
            return returnValue;
        }

        /// <summary>
        /// Collects the current values of the totals that match the given company, state and local code.
        /// An empty filter value matches everything.
        /// </summary>
        /// <returns>One dictionary of company, jurisdiction, total name and value per total.</returns>
        public List<Dictionary<string, object>> Totals(string companyID, string state, string localCode)
        {
            // Each filter is compared with this editor's own CompanyID, State and LocalCode. The
            // result is therefore either all of its field-flagged totals or empty, and a null or
            // empty filter matches anything.
            List<Dictionary<string, object>> totals = new List<Dictionary<string, object>>();

            foreach (BaseKeyValueControl kvControl in this.EditControls.Values.Select(v => v.EditControl))
            {
                if (!string.IsNullOrEmpty(companyID) && companyID != this.CompanyID) continue;
                if (!string.IsNullOrEmpty(state) && state != this.State) continue;
                if (!string.IsNullOrEmpty(localCode) && localCode != this.LocalCode) continue;

                KeyValuePair<string, object> currentValue = kvControl.GetCurrentValue();
                // Controls whose current key is not a registered total name are skipped.
                if (!this.EditControls.ContainsKey(currentValue.Key)) continue;

                TotalInfo totalInfo = this.EditControls[currentValue.Key].TotalInfo;
                // Only field-flagged totals are reported; computed totals, including the forced
                // Employees total, are left out.
                if (totalInfo.UtilizedDataObject.IsTotal)
                {
                    // A null current value is reported as decimal zero.
                    totals.Add(new Dictionary<string, object>
                    {
                        { "CompanyID", this.CompanyID },
                        { "State", this.State },
                        { "LocalCode", this.LocalCode },
                        { "TotalName", currentValue.Key },
                        { "TotalValue", currentValue.Value ?? 0m }
                    });
                }
            }

            return totals;
        }

        /// <summary>
        /// Determines if the data entity can support totals.
        /// </summary>
        /// <param name="utilizedData">The entities supported in the atlas data.</param>
        /// <returns>True if the given entity supports totals.</returns>
        public override bool SupportsData(List<UtilizedDataField> utilizedData)
        {
            // Stricter than the selection in Init: at least one field must be both named in
            // TotalColumns and flagged IsTotal.
            List<string> totalNames = PTSEditorUtils.TotalColumns.Select(t => t.FieldName).ToList();

            foreach (UtilizedDataField f in utilizedData)
            {
                if (totalNames.Contains(f.FieldName) && f.IsTotal)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Resets the spacing for the controls.
        /// </summary>
        private void flowLayoutPanel1_ControlAdded(object sender, ControlEventArgs e)
        {
            //This way while the control is growing, it automatically resets the flow break when it needs to.
            if (this.flowLayoutPanel1.Controls.Count % 4 == 0)
            {
                // With top-down flow, a break after every fourth control starts a new column. For
                // example, the 4th and 8th controls get a break, while the 5th through 7th do not.
                flowLayoutPanel1.SetFlowBreak(this.flowLayoutPanel1.Controls[this.flowLayoutPanel1.Controls.Count - 1], true);
            }
            else
            {
                // Clearing the break on other positions matters after a rebuild, where a re-added
                // control may still carry a break from its earlier position.
                flowLayoutPanel1.SetFlowBreak(this.flowLayoutPanel1.Controls[this.flowLayoutPanel1.Controls.Count - 1], false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container, if one was created, before base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.keyValueTextControl1 = new Syvetix.GALVADOR.Editor.Controls.KeyValueTextControl();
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
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(300, 32);
            this.flowLayoutPanel1.TabIndex = 22;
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
            this.keyValueTextControl1.ReadOnly = false;
            this.keyValueTextControl1.Size = new System.Drawing.Size(300, 26);
            this.keyValueTextControl1.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 16);
            this.label10.TabIndex = 18;
            this.label10.Text = "Totals";
            // 
            // TotalsInfoEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.label10);
            this.Name = "TotalsInfoEditor";
            this.Size = new System.Drawing.Size(300, 48);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

    }
}
