/*
 * Edits one company's monthly ALE member values in a DevExpress grid. Init finds the company whose
 * CompanyID matches and folds its 60 supported keys into one ALEMonthlyInfo row per month, using
 * the trailing month number of each key. It then puts a summary row with Month 0 at the top of the
 * grid. Editing the summary row copies the value into every row. Editing a month row recomputes
 * the summary, which shows a value only while all months agree. The CompanyALEMemberInfo property
 * turns the rows back into one key/value dictionary, so Init must run before it or the grid
 * events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Syvetix.GALVADOR.Editor;
using static Syvetix.GALVADOR.UtilizedDataCollector;

namespace Syvetix.GALVADOR.Editor.Controls
{
	public class CompanyALEMemberInfoEditor : Syvetix.GALVADOR.Editor.BasePTSEditControl
	{
		public CompanyALEMemberInfoEditor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// GetCurrentErrors reports the number of entries in this map.
		/// </summary>
		Dictionary<string, string> ErrorList = new Dictionary<string, string>();

		/// <summary>
		/// Index 0, the empty code, is the fallback that CleanCode returns for any value that is
		/// not recognised. Init also binds this list to the lookup editor of the Section 4980H
		/// column, so stored codes and selectable codes are the same.
		/// </summary>
		public static List<CodeAndDescription> section4980HCodes = new List<CodeAndDescription>() { new CodeAndDescription("", "none"), new CodeAndDescription("A", "Eligible for the 50 to 99 transition relief"), new CodeAndDescription("B", "Eligible for the 100 or more relief") };

		/// <summary>
		/// After Init, index 0 holds the summary row (Month 0) and months 1 to 12 follow it; the
		/// grid is bound straight to this list.
		/// </summary>
		BindingList<ALEMonthlyInfo> aleMonthInfo;

		/// <summary>
		/// The decimal is built from the value 41 with scale 1, so it is 41 / 10 = 4.1.
		/// </summary>
		public override decimal AddOrder {
			get {
				return new decimal(041, 0, 0, false, 1);
			}
		}

		/// <summary>
		/// Each name ends in its month number, which Init parses to pick the row, and its prefix
		/// chooses which ALEMonthlyInfo property is set.
		/// </summary>
		public static List<string> SupportedData = new List<string>()
		{
			"MinimumEssentialCoverageIndicatorMonth1",
			"MinimumEssentialCoverageIndicatorMonth2",
			"MinimumEssentialCoverageIndicatorMonth3",
			"MinimumEssentialCoverageIndicatorMonth4",
			"MinimumEssentialCoverageIndicatorMonth5",
			"MinimumEssentialCoverageIndicatorMonth6",
			"MinimumEssentialCoverageIndicatorMonth7",
			"MinimumEssentialCoverageIndicatorMonth8",
			"MinimumEssentialCoverageIndicatorMonth9",
			"MinimumEssentialCoverageIndicatorMonth10",
			"MinimumEssentialCoverageIndicatorMonth11",
			"MinimumEssentialCoverageIndicatorMonth12",
			"FullTimeEmployeeCountMonth1",
			"FullTimeEmployeeCountMonth2",
			"FullTimeEmployeeCountMonth3",
			"FullTimeEmployeeCountMonth4",
			"FullTimeEmployeeCountMonth5",
			"FullTimeEmployeeCountMonth6",
			"FullTimeEmployeeCountMonth7",
			"FullTimeEmployeeCountMonth8",
			"FullTimeEmployeeCountMonth9",
			"FullTimeEmployeeCountMonth10",
			"FullTimeEmployeeCountMonth11",
			"FullTimeEmployeeCountMonth12",
			"TotalEmployeeCountMonth1",
			"TotalEmployeeCountMonth2",
			"TotalEmployeeCountMonth3",
			"TotalEmployeeCountMonth4",
			"TotalEmployeeCountMonth5",
			"TotalEmployeeCountMonth6",
			"TotalEmployeeCountMonth7",
			"TotalEmployeeCountMonth8",
			"TotalEmployeeCountMonth9",
			"TotalEmployeeCountMonth10",
			"TotalEmployeeCountMonth11",
			"TotalEmployeeCountMonth12",
			"AggregatedGroupIndicatorMonth1",
			"AggregatedGroupIndicatorMonth2",
			"AggregatedGroupIndicatorMonth3",
			"AggregatedGroupIndicatorMonth4",
			"AggregatedGroupIndicatorMonth5",
			"AggregatedGroupIndicatorMonth6",
			"AggregatedGroupIndicatorMonth7",
			"AggregatedGroupIndicatorMonth8",
			"AggregatedGroupIndicatorMonth9",
			"AggregatedGroupIndicatorMonth10",
			"AggregatedGroupIndicatorMonth11",
			"AggregatedGroupIndicatorMonth12",
			"Section4980HTransitionReliefIndicatorMonth1",
			"Section4980HTransitionReliefIndicatorMonth2",
			"Section4980HTransitionReliefIndicatorMonth3",
			"Section4980HTransitionReliefIndicatorMonth4",
			"Section4980HTransitionReliefIndicatorMonth5",
			"Section4980HTransitionReliefIndicatorMonth6",
			"Section4980HTransitionReliefIndicatorMonth7",
			"Section4980HTransitionReliefIndicatorMonth8",
			"Section4980HTransitionReliefIndicatorMonth9",
			"Section4980HTransitionReliefIndicatorMonth10",
			"Section4980HTransitionReliefIndicatorMonth11",
			"Section4980HTransitionReliefIndicatorMonth12"
		};

		/// <summary>
		/// The base class is initialised first, then the rows are rebuilt from the provider's
		/// company data and bound to the grid.
		/// </summary>
		public override void Init(List<UtilizedDataCollector.UtilizedDataField> utilizedData, IDataProvider dataProvider, string companyID, string state, string localCode, string atlasType, PTSEditForm parentEditForm)
		{
			base.Init(utilizedData, dataProvider, companyID, state, localCode, atlasType, parentEditForm);

			lblError.Visible = false;

			// The Month column shows its integers through a custom formatter rather than as raw
			// numbers.
			gcALEMemberMonth.DisplayFormat.Format = new Ten94MonthFormatter();

			repositoryItemLookUpEdit1.DataSource = section4980HCodes;

			aleMonthInfo = new BindingList<ALEMonthlyInfo>();

			// Only a company whose CompanyID matches is read; if none matches, no month 1 row
			// exists and the Single lookup below throws.
			foreach (Dictionary<string, object> company in dataProvider.Companies)
			{
				if (company.GetString("CompanyID") == companyID)
				{
					foreach (var supportedItem in SupportedData)
					{
						var month = 0;
						// The pattern is anchored at the end and takes all trailing digits, so
						// "TotalEmployeeCountMonth12" gives 12, not 1.
						var m = Regex.Match(supportedItem, @"(\d+$)");
						if (m.Success)
						{
							int.TryParse(m.Value, out month);
						}
						// Looking up the row by month makes the five keys of one month share a
						// single object; rows are created in the order the first key group lists
						// the months.
						var monthInfo = aleMonthInfo.SingleOrDefault(s => s.Month == month);
						if (monthInfo == null)
						{
							monthInfo = new ALEMonthlyInfo { Month = month };
							aleMonthInfo.Add(monthInfo);
						}
						if (supportedItem.StartsWith("MinimumEssentialCoverageIndicator"))
						{
							monthInfo.MinimumEssentialCoverageIndicator = company.GetBoolean(supportedItem);
						}
						else if (supportedItem.StartsWith("FullTimeEmployeeCount"))
						{
							monthInfo.FullTimeEmployeeCount = company.GetInt(supportedItem);
						}
						else if (supportedItem.StartsWith("TotalEmployeeCount"))
						{
							monthInfo.TotalEmployeeCount = company.GetInt(supportedItem);
						}
						else if (supportedItem.StartsWith("AggregatedGroupIndicator"))
						{
							monthInfo.AggregatedGroupIndicator = company.GetBoolean(supportedItem);
						}
						else if (supportedItem.StartsWith("Section4980HTransitionReliefIndicator"))
						{
							// Normalises the stored code to one of the lookup codes so the lookup
							// editor can show it.
							monthInfo.Section4980HIndicator = CleanCode(company.GetString(supportedItem), section4980HCodes);
						}
					}
				}
			}


			//Initining values into the first row of the grid, these values will act as overriding values for all the values in this section.

			var rowToCompare = aleMonthInfo.Single(s => s.Month == 1);
			// The summary values below are computed before this row is inserted, so only the month
			// rows take part in each comparison.
			var reliefRow = new ALEMonthlyInfo { Month = 0 }; 
			// Example: if every month holds 25, the summary shows 25; if one month holds 30, it is
			// null and the cell stays blank.
			reliefRow.FullTimeEmployeeCount = aleMonthInfo.All(f => f.FullTimeEmployeeCount == rowToCompare.FullTimeEmployeeCount) ? rowToCompare.FullTimeEmployeeCount : (int?)null;
			reliefRow.TotalEmployeeCount = aleMonthInfo.All(f => f.TotalEmployeeCount == rowToCompare.TotalEmployeeCount) ? rowToCompare.TotalEmployeeCount : (int?)null;
			reliefRow.Section4980HIndicator = aleMonthInfo.All(f => f.Section4980HIndicator == rowToCompare.Section4980HIndicator) ? rowToCompare.Section4980HIndicator : "";
			// A checkbox on the summary row is ticked only when every month is ticked.
			reliefRow.MinimumEssentialCoverageIndicator = aleMonthInfo.All(f => f.MinimumEssentialCoverageIndicator);
			reliefRow.AggregatedGroupIndicator = aleMonthInfo.All(f => f.AggregatedGroupIndicator);
			// Inserted at index 0 so it is the first grid row; both grid handlers find it by Month
			// == 0.
			aleMonthInfo.Insert(0, reliefRow);

			gridControl1.DataSource = aleMonthInfo;
			gridView1.BestFitColumns();
		}

		/// <summary>
		/// Matching ignores case and returns the upper-cased input, so "b" becomes "B". Null or an
		/// unknown code returns options[0].Code.
		/// </summary>
		private string CleanCode(string value, List<CodeAndDescription> options)
		{
			if (options.Any(o => string.Equals(o.Code, value, StringComparison.OrdinalIgnoreCase)))
				return value.ToUpper();
			else
				return options[0].Code;
		}

		public override int GetCurrentErrors()
		{
			return ErrorList.Count;
		}

		/// <summary>
		/// Each row's ToDictionary pairs are merged into one map in list order, so a key that
		/// appears in more than one row keeps the value from the later row.
		/// </summary>
		public Dictionary<string, object> CompanyALEMemberInfo
		{
			get
			{
				var updates = new Dictionary<string, object>();

				foreach (var row in aleMonthInfo)
				{
					foreach (var keyValue in row.ToDictionary())
					{
						updates[keyValue.Key] = keyValue.Value;
					}
				}

				return updates;
			}
		}

		/// <summary>
		/// True as soon as any requested field name is one of the 60 names in SupportedData.
		/// </summary>
		public override bool SupportsData(List<UtilizedDataField> utilizedData)
		{
			return utilizedData.Any(u => SupportedData.Contains(u.FieldName));
		}

		/// <summary>
		/// Handles the count and code columns after the edit is committed. The checkbox columns are
		/// handled in the CellValueChanging handler.
		/// </summary>
		private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			ALEMonthlyInfo focusedRow = gridView1.GetFocusedRow() as ALEMonthlyInfo;
			ALEMonthlyInfo reliefRow = aleMonthInfo.Single(c => c.Month == 0);
			if (focusedRow != null)
			{
				// A summary edit is written into every row, including the summary itself. A null
				// value fails the "is int?" and "is string" tests, so clearing the summary cell is
				// not copied to the month rows.
				if (focusedRow == reliefRow)
				{
					foreach (var monthInfo in aleMonthInfo)
					{
						if ((e.Column.FieldName == "TotalEmployeeCount") && e.Value is int?)
						{
							monthInfo.TotalEmployeeCount = (int?)e.Value;
						}
						else if ((e.Column.FieldName == "FullTimeEmployeeCount") && e.Value is int?)
						{
							monthInfo.FullTimeEmployeeCount = (int?)e.Value;
						}
						else if ((e.Column.FieldName == "Section4980HIndicator") && e.Value is string)
						{
							monthInfo.Section4980HIndicator = (string)e.Value;
						}
					}
				}
				else if (e.Column.FieldName == "TotalEmployeeCount" && (e.Value is int? || e.Value == null))
				{
					// Example: all months are 40 and month 3 becomes 45, so the summary turns
					// null; setting month 3 back to 40 makes the summary 40 again. Month 0 is
					// skipped in the test.
					reliefRow.TotalEmployeeCount = aleMonthInfo.All(c => c.TotalEmployeeCount == (int?)e.Value || c.Month == 0) ? (int?)e.Value : (int?)null;
				}
				else if (e.Column.FieldName == "FullTimeEmployeeCount" && (e.Value is int? || e.Value == null))
				{
					reliefRow.FullTimeEmployeeCount = aleMonthInfo.All(c => c.FullTimeEmployeeCount == (int?)e.Value || c.Month == 0) ? (int?)e.Value : (int?)null;
				}
				else if (e.Column.FieldName == "Section4980HIndicator" && (e.Value is string || e.Value == null))
				{
					reliefRow.Section4980HIndicator = aleMonthInfo.All(c => c.Section4980HIndicator == (string)e.Value || c.Month == 0) ? (string)e.Value : "";
				}
				// Redraws the grid so rows changed in code, not only the edited cell, show their
				// new values.
				gridView1.RefreshData();
			}
		}

		/// <summary>
		/// Checkbox values are applied while the editor is still changing. Because the value is not
		/// committed yet, the focused row is set by hand before the summary is recomputed from all
		/// rows.
		/// </summary>
		private void gridView1_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			ALEMonthlyInfo focusedRow = gridView1.GetFocusedRow() as ALEMonthlyInfo;
			ALEMonthlyInfo reliefRow = aleMonthInfo.Single(c => c.Month == 0);
			if (focusedRow != null && e.Value is bool)
			{
				bool checkBoxValue = (bool)e.Value;

				if (focusedRow == reliefRow)
				{
					foreach (var monthInfo in aleMonthInfo)
					{
						if (e.Column.FieldName == "MinimumEssentialCoverageIndicator")
						{
							monthInfo.MinimumEssentialCoverageIndicator = checkBoxValue;
						}
						else if (e.Column.FieldName == "AggregatedGroupIndicator")
						{
							monthInfo.AggregatedGroupIndicator = checkBoxValue;
						}
					}
				}
				else if (e.Column.FieldName == "MinimumEssentialCoverageIndicator")
				{
					focusedRow.MinimumEssentialCoverageIndicator = checkBoxValue;
					// Same rule as Init: the summary box is ticked only while every month row is
					// ticked.
					reliefRow.MinimumEssentialCoverageIndicator = aleMonthInfo.All(c => c.MinimumEssentialCoverageIndicator || c.Month == 0);
				}
				else if (e.Column.FieldName == "AggregatedGroupIndicator")
				{
					focusedRow.AggregatedGroupIndicator = checkBoxValue;
					reliefRow.AggregatedGroupIndicator = aleMonthInfo.All(c => c.AggregatedGroupIndicator || c.Month == 0);
				}
				gridView1.RefreshData();
			}
		}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the heading, error label and grid. It also wires the two cell events, and uses
		/// Code as both the display and the value member of the Section 4980H lookup editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblError = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcALEMemberMonth = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcALEMemberMinimumEssentialIndicator = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gcAleMemberFullTimeCount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gcALEMemberTotalCount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcALEMemberAggregatedGroupIndicator = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcALEMemberSection4980HTransitionReliefIndicator = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblError
			// 
			this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblError.AutoSize = true;
			this.lblError.Location = new System.Drawing.Point(903, 3);
			this.lblError.Name = "lblError";
			this.lblError.Size = new System.Drawing.Size(10, 13);
			this.lblError.TabIndex = 22;
			this.lblError.Text = "t";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Dock = System.Windows.Forms.DockStyle.Top;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(0, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(242, 16);
			this.label10.TabIndex = 18;
			this.label10.Text = "ALE Member Information - Monthly";
			// 
			// errorProvider1
			// 
			this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider1.ContainerControl = this;
			this.errorProvider1.RightToLeft = true;
			// 
			// gridControl1
			// 
			this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl1.Location = new System.Drawing.Point(0, 16);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemCheckEdit1,
			this.repositoryItemTextEdit1,
			this.repositoryItemComboBox1,
			this.repositoryItemLookUpEdit1});
			this.gridControl1.Size = new System.Drawing.Size(916, 282);
			this.gridControl1.TabIndex = 23;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gcALEMemberMonth,
			this.gcALEMemberMinimumEssentialIndicator,
			this.gcAleMemberFullTimeCount,
			this.gcALEMemberTotalCount,
			this.gcALEMemberAggregatedGroupIndicator,
			this.gcALEMemberSection4980HTransitionReliefIndicator});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowIndicator = false;
			this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
			this.gridView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanging);
			// 
			// gcALEMemberMonth
			// 
			this.gcALEMemberMonth.Caption = " ";
			this.gcALEMemberMonth.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gcALEMemberMonth.FieldName = "Month";
			this.gcALEMemberMonth.Name = "gcALEMemberMonth";
			this.gcALEMemberMonth.OptionsColumn.AllowEdit = false;
			this.gcALEMemberMonth.Visible = true;
			this.gcALEMemberMonth.VisibleIndex = 0;
			this.gcALEMemberMonth.Width = 145;
			// 
			// gcALEMemberMinimumEssentialIndicator
			// 
			this.gcALEMemberMinimumEssentialIndicator.AppearanceHeader.Options.UseTextOptions = true;
			this.gcALEMemberMinimumEssentialIndicator.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gcALEMemberMinimumEssentialIndicator.Caption = "Minimum Essential Coverage Offer";
			this.gcALEMemberMinimumEssentialIndicator.ColumnEdit = this.repositoryItemCheckEdit1;
			this.gcALEMemberMinimumEssentialIndicator.FieldName = "MinimumEssentialCoverageIndicator";
			this.gcALEMemberMinimumEssentialIndicator.Name = "gcALEMemberMinimumEssentialIndicator";
			this.gcALEMemberMinimumEssentialIndicator.Visible = true;
			this.gcALEMemberMinimumEssentialIndicator.VisibleIndex = 1;
			this.gcALEMemberMinimumEssentialIndicator.Width = 145;
			// 
			// repositoryItemCheckEdit1
			// 
			this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// gcAleMemberFullTimeCount
			// 
			this.gcAleMemberFullTimeCount.AppearanceHeader.Options.UseTextOptions = true;
			this.gcAleMemberFullTimeCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gcAleMemberFullTimeCount.Caption = "Full-Time Employee Count";
			this.gcAleMemberFullTimeCount.ColumnEdit = this.repositoryItemTextEdit1;
			this.gcAleMemberFullTimeCount.FieldName = "FullTimeEmployeeCount";
			this.gcAleMemberFullTimeCount.Name = "gcAleMemberFullTimeCount";
			this.gcAleMemberFullTimeCount.Visible = true;
			this.gcAleMemberFullTimeCount.VisibleIndex = 2;
			this.gcAleMemberFullTimeCount.Width = 135;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// gcALEMemberTotalCount
			// 
			this.gcALEMemberTotalCount.AppearanceHeader.Options.UseTextOptions = true;
			this.gcALEMemberTotalCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gcALEMemberTotalCount.Caption = "Total Employee Count";
			this.gcALEMemberTotalCount.ColumnEdit = this.repositoryItemTextEdit1;
			this.gcALEMemberTotalCount.FieldName = "TotalEmployeeCount";
			this.gcALEMemberTotalCount.Name = "gcALEMemberTotalCount";
			this.gcALEMemberTotalCount.Visible = true;
			this.gcALEMemberTotalCount.VisibleIndex = 3;
			this.gcALEMemberTotalCount.Width = 148;
			// 
			// gcALEMemberAggregatedGroupIndicator
			// 
			this.gcALEMemberAggregatedGroupIndicator.AppearanceHeader.Options.UseTextOptions = true;
			this.gcALEMemberAggregatedGroupIndicator.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gcALEMemberAggregatedGroupIndicator.Caption = "Aggregated Group";
			this.gcALEMemberAggregatedGroupIndicator.ColumnEdit = this.repositoryItemCheckEdit1;
			this.gcALEMemberAggregatedGroupIndicator.FieldName = "AggregatedGroupIndicator";
			this.gcALEMemberAggregatedGroupIndicator.Name = "gcALEMemberAggregatedGroupIndicator";
			this.gcALEMemberAggregatedGroupIndicator.Visible = true;
			this.gcALEMemberAggregatedGroupIndicator.VisibleIndex = 4;
			this.gcALEMemberAggregatedGroupIndicator.Width = 148;
			// 
			// gcALEMemberSection4980HTransitionReliefIndicator
			// 
			this.gcALEMemberSection4980HTransitionReliefIndicator.AppearanceHeader.Options.UseTextOptions = true;
			this.gcALEMemberSection4980HTransitionReliefIndicator.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gcALEMemberSection4980HTransitionReliefIndicator.Caption = "Section 4980H Transition Relief";
			this.gcALEMemberSection4980HTransitionReliefIndicator.ColumnEdit = this.repositoryItemLookUpEdit1;
			this.gcALEMemberSection4980HTransitionReliefIndicator.FieldName = "Section4980HIndicator";
			this.gcALEMemberSection4980HTransitionReliefIndicator.Name = "gcALEMemberSection4980HTransitionReliefIndicator";
			this.gcALEMemberSection4980HTransitionReliefIndicator.Visible = true;
			this.gcALEMemberSection4980HTransitionReliefIndicator.VisibleIndex = 5;
			this.gcALEMemberSection4980HTransitionReliefIndicator.Width = 153;
			// 
			// repositoryItemLookUpEdit1
			// 
			this.repositoryItemLookUpEdit1.AutoHeight = false;
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Code")});
			this.repositoryItemLookUpEdit1.DisplayMember = "Code";
			this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			this.repositoryItemLookUpEdit1.ShowFooter = false;
			this.repositoryItemLookUpEdit1.ShowHeader = false;
			this.repositoryItemLookUpEdit1.ValueMember = "Code";
			// 
			// repositoryItemComboBox1
			// 
			this.repositoryItemComboBox1.AutoHeight = false;
			this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBox1.Items.AddRange(new object[] {
			"",
			"A",
			"B"});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// CompanyALEMemberInfoEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl1);
			this.Controls.Add(this.lblError);
			this.Controls.Add(this.label10);
			this.MaximumSize = new System.Drawing.Size(918, 300);
			this.MinimumSize = new System.Drawing.Size(918, 300);
			this.Name = "CompanyALEMemberInfoEditor";
			this.Size = new System.Drawing.Size(916, 298);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Label lblError;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gcALEMemberMonth;
		private DevExpress.XtraGrid.Columns.GridColumn gcALEMemberMinimumEssentialIndicator;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gcAleMemberFullTimeCount;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gcALEMemberTotalCount;
		private DevExpress.XtraGrid.Columns.GridColumn gcALEMemberAggregatedGroupIndicator;
		private DevExpress.XtraGrid.Columns.GridColumn gcALEMemberSection4980HTransitionReliefIndicator;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
	}
}
