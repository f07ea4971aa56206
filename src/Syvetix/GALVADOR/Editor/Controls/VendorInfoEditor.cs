/*
 * Builds an editable grid of vendor records: Init picks the columns, types each one by its parent
 * entity, loads rows from the data provider or from a function tied to a vendor child entity, and
 * binds the resulting table to a DevExpress grid. Columns start from a fixed core set and gain
 * every utilized field whose parent entity name contains "Vendor". Grid handlers fill the hidden
 * ID columns for new rows and ask the parent edit form to update totals after edits.
 * Vendor1099Info and VendorCoreInfo read rows back out of the same table, so they depend on Init
 * having run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.GALVADOR.Editor.Controls
{
	public class VendorInfoEditor : BasePTSEditControl
	{
		private IContainer components = null;

		/// <summary>
		/// Table behind the grid; built and filled in Init and read by Vendor1099Info and
		/// VendorCoreInfo.
		/// </summary>
		private DataTable Vendors;

		/// <summary>
		/// Column order: the three visible core columns, then the two hidden ID columns, then each
		/// further utilized vendor field once, in OrderBy order.
		/// </summary>
		private List<string> ColumnsUsed;

		private List<string> ColumnsToHide;

		/// <summary>
		/// Column name to the entity name passed to GetTypeForColumn; core vendor columns map to
		/// "Vendor" even when the field came from a child entity.
		/// </summary>
		private Dictionary<string, string> ColumnParentEntityMap;

		public DevExpress.XtraGrid.GridControl gridControl1;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

		public override string ControlType
		{
			get
			{
				return "Vendors";
			}
		}

		public override decimal AddOrder
		{
			get
			{
				return new decimal(30);
			}
		}

		public VendorInfoEditor()
		{
			this.InitializeComponent();
		}

		public override void Init(List<UtilizedDataCollector.UtilizedDataField> utilizedData, IDataProvider dataProvider, string companyID, string state, string localCode, string atlasType, PTSEditForm parentEditForm)
		{
			base.Init(utilizedData, dataProvider, companyID, state, localCode, atlasType, parentEditForm);
			this.ColumnsToHide = new List<string>()
			{
				"CompanyID",
				"VendorID"
			};
			this.ColumnsUsed = new List<string>()
			{
				"VendorName",
				"VendorName2",
				"TIN"
			};
			// The ID columns live in the table so rows carry them, even though
			// HideAndAddTotalColumns hides them in the grid.
			this.ColumnsUsed.AddRange(this.ColumnsToHide);
			this.ColumnParentEntityMap = new Dictionary<string, string>();
			this.ColumnsUsed.ForEach((string c) => this.ColumnParentEntityMap.Add(c, "Vendor"));
			(from u in utilizedData
			 where u.ParentDataEntity.Name.Contains("Vendor")
			 orderby u.OrderBy
			 select new { FieldName = u.FieldName, ParentName = u.ParentDataEntity.Name }).
				ToList().ForEach(s =>
				{
					// Already present names, including the core ones, are skipped; without this
					// check the dictionary Add would throw on a duplicate key.
					if (!this.ColumnsUsed.Contains(s.FieldName))
					{
						this.ColumnsUsed.Add(s.FieldName);
						if (this.IsCoreVendorColumn(s.FieldName))
						{
							this.ColumnParentEntityMap.Add(s.FieldName, "Vendor");
						}
						else
						{
							this.ColumnParentEntityMap.Add(s.FieldName, s.ParentName);
						}
					}
				});
			this.Vendors = new DataTable();
			foreach (string text in this.ColumnsUsed)
			{
				string parentName = this.ColumnParentEntityMap[text];
				Type typeForColumn = base.GetTypeForColumn(parentName, text);
				this.Vendors.Columns.Add(text, typeForColumn);
			}
			// The provider's vendor list is replaced only when the first utilized field of an
			// entity named with "Vendor" but not exactly "Vendor" has both a Function and
			// FunctionParams.
			IEnumerable<Dictionary<string, object>> enumerable = dataProvider.Vendors(companyID);
			UtilizedDataCollector.UtilizedDataField vendorChildField = utilizedData.FirstOrDefault((UtilizedDataCollector.UtilizedDataField u) => u.ParentDataEntity.Name.Contains("Vendor") && u.ParentDataEntity.Name != "Vendor");
			UtilizedDataCollector.LoopingDataEntity entity = vendorChildField != null ? vendorChildField.ParentDataEntity : null;
			if (entity != null && entity.Function != null && entity.FunctionParams != null)
			{
				enumerable = base.GetEnumerable(entity.Function, entity.FunctionParams, dataProvider);
			}
			foreach (Dictionary<string, object> dictionary in enumerable)
			{
				DataRow dataRow = this.Vendors.NewRow();
				foreach (string text2 in this.ColumnsUsed)
				{
					// Each cell starts as DBNull and takes the source value only if the key exists
					// and is non-null; afterwards empty bool, int and decimal cells become false,
					// 0 and 0m, so a missing int column reads 0 while a missing string stays
					// DBNull.
					dataRow[text2] = DBNull.Value;
					if (dictionary.ContainsKey(text2))
					{
						if (dictionary[text2] == null)
						{
							dataRow[text2] = DBNull.Value;
						}
						else
						{
							dataRow[text2] = dictionary[text2];
						}
					}
					if (dataRow[text2] == DBNull.Value)
					{
						if (this.Vendors.Columns[text2].DataType == typeof(bool))
						{
							dataRow[text2] = false;
						}
						else if (this.Vendors.Columns[text2].DataType == typeof(int))
						{
							dataRow[text2] = 0;
						}
						else if (this.Vendors.Columns[text2].DataType == typeof(decimal))
						{
							dataRow[text2] = new decimal(0);
						}
					}
				}
				this.Vendors.Rows.Add(dataRow);
			}
			this.gridControl1.DataSource = this.Vendors;
			// Columns are generated only after binding so they match the table, and must exist
			// before HideAndAddTotalColumns and BestFitColumns act on them.
			this.gridView1.PopulateColumns();
			this.HideAndAddTotalColumns();
			this.gridView1.BestFitColumns();
			this.AutoSize = true;
		}

		/// <summary>
		/// Hides the ID columns and, for each column listed in PTSEditorUtils.TotalColumns, sets
		/// its footer summary type and uses the same format string for the footer and the cells.
		/// </summary>
		private void HideAndAddTotalColumns()
		{
			foreach (object obj in this.gridView1.Columns)
			{
				GridColumn gridColumn = (GridColumn)obj;
				if (this.ColumnsToHide.Contains(gridColumn.FieldName))
				{
					gridColumn.Visible = false;
				}
				SummaryInfoItem summaryInfoItem = PTSEditorUtils.TotalColumns.FirstOrDefault((SummaryInfoItem t) => t.FieldName == gridColumn.FieldName);
				if (summaryInfoItem != null)
				{
					gridColumn.SummaryItem.SummaryType = summaryInfoItem.SummaryType;
					gridColumn.SummaryItem.DisplayFormat = summaryInfoItem.FormatString;
					gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
					gridColumn.DisplayFormat.FormatString = summaryInfoItem.FormatString;
				}
			}
		}

		public IEnumerable<Dictionary<string, object>> Vendor1099Info(string companyID, string atlasType)
		{
			// A non-empty atlasType that differs from this editor's yields no rows; null or empty
			// skips the check.
			if (!string.IsNullOrEmpty(atlasType) && atlasType != base.AtlasType)
			{
				yield break;
			}
			foreach (DataRow row in this.Vendors.Rows)
			{
				// The casts require CompanyID to hold a string in every row.
				string vendCompanyID = (string)row["CompanyID"];
				string vendorID = (string)row["VendorID"];
				// A null or empty companyID returns rows for every company; each dictionary holds
				// all columns, hidden ones included.
				if (string.IsNullOrEmpty(companyID) || companyID == vendCompanyID)
				{
					Dictionary<string, object> data = new Dictionary<string, object>();
					foreach (DataColumn column in row.Table.Columns)
					{
						data.Add(column.ColumnName, row[column]);
					}
					yield return data;
				}
			}
		}

		/// <summary>
		/// Uses the same company filter as Vendor1099Info, but keeps only the columns
		/// IsCoreVendorColumn accepts.
		/// </summary>
		public IEnumerable<Dictionary<string, object>> VendorCoreInfo(string companyID)
		{
			foreach (DataRow row in this.Vendors.Rows)
			{
				string vendCompanyID = (string)row["CompanyID"];
				string vendorID = (string)row["VendorID"];
				if (string.IsNullOrEmpty(companyID) || companyID == vendCompanyID)
				{
					Dictionary<string, object> data = new Dictionary<string, object>();
					foreach (DataColumn column in row.Table.Columns)
					{
						if (this.IsCoreVendorColumn(column.ColumnName))
						{
							data.Add(column.ColumnName, row[column]);
						}
					}
					yield return data;
				}
			}
		}

		/// <summary>
		/// A column counts as core when some provider field of that name belongs to the ESP_Vendors
		/// table.
		/// </summary>
		private bool IsCoreVendorColumn(string columnName)
		{
			return ParentDataMapping.DataProviderFields.FirstOrDefault((DataProviderField f) => f.Name == columnName && f.SqlDataProviderTableName == "ESP_Vendors") != null;
		}

		/// <summary>
		/// True as soon as any utilized field's parent entity name contains "Vendor"; an empty list
		/// gives false.
		/// </summary>
		public override bool SupportsData(List<UtilizedDataCollector.UtilizedDataField> utilizedData)
		{
			foreach (UtilizedDataCollector.UtilizedDataField utilizedDataField in utilizedData)
			{
				if (utilizedDataField.ParentDataEntity.Name.Contains("Vendor"))
				{
					return true;
				}
			}
			return false;
		}

		private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// The hosting form is cast to PTSEditForm and given the edited column's name so it can
			// update that column's total for this company.
			PTSEditForm parentForm = (PTSEditForm)this.ParentForm;
			parentForm.UpdateTotal(base.CompanyID, e.Column.FieldName);
		}

		private void gridView1_ColumnChanged(object sender, EventArgs e)
		{
			if (sender != null && sender is GridColumn)
			{
				GridColumn gridColumn = (GridColumn)sender;
				// Each changed column's caption is its field name split on camel case.
				gridColumn.Caption = PTSEditorUtils.SplitFieldNameOnCamelCase(gridColumn.FieldName);
			}
		}

		private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
		{
			this.Vendors.NewRow();
			// New rows get this editor's company and a fresh GUID string as vendor ID, because the
			// user cannot see or fill those hidden columns.
			this.gridView1.SetRowCellValue(e.RowHandle, this.gridView1.Columns["CompanyID"], base.CompanyID);
			this.gridView1.SetRowCellValue(e.RowHandle, this.gridView1.Columns["VendorID"], Guid.NewGuid().ToString());
		}

		private void gridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			if (e.MenuType == GridMenuType.Row)
			{
				// Only the row context menu offers the delete item.
				e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Delete Vendor", new EventHandler(this.rowDeleteContextMenuClick)));
			}
		}

		private void rowDeleteContextMenuClick(object sender, EventArgs e)
		{
			// Deletion goes through the DataRowView so it reaches the Vendors table; any other
			// focused object, or none, is ignored.
			object focusedRow = this.gridView1.GetFocusedRow();
			if (focusedRow != null && focusedRow is DataRowView)
			{
				((DataRowView)focusedRow).Delete();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			((ISupportInitialize)this.gridControl1).BeginInit();
			((ISupportInitialize)this.gridView1).BeginInit();
			base.SuspendLayout();
			this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl1.Location = new System.Drawing.Point(0, 0);
			this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gridControl1.LookAndFeel.UseWindowsXPTheme = true;
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.Size = new System.Drawing.Size(298, 198);
			this.gridControl1.TabIndex = 0;
			this.gridControl1.ViewCollection.AddRange(new BaseView[]
			{
				this.gridView1
			});
			this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
			this.gridView1.Appearance.FooterPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.gridView1.Appearance.FooterPanel.BackColor2 = System.Drawing.SystemColors.ActiveCaption;
			this.gridView1.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
			this.gridView1.Appearance.FooterPanel.Options.UseBackColor = true;
			this.gridView1.Appearance.FooterPanel.Options.UseFont = true;
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsView.ColumnAutoWidth = false;
			this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
			this.gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
			this.gridView1.OptionsView.ShowAutoFilterRow = true;
			this.gridView1.OptionsView.ShowFooter = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowIndicator = false;
			this.gridView1.PopupMenuShowing += new PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
			this.gridView1.InitNewRow += new InitNewRowEventHandler(this.gridView1_InitNewRow);
			this.gridView1.ColumnChanged += new EventHandler(this.gridView1_ColumnChanged);
			this.gridView1.CellValueChanged += new CellValueChangedEventHandler(this.gridView1_CellValueChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			base.Controls.Add(this.gridControl1);
			base.MinimumSize = new System.Drawing.Size(300, 200);
			base.Name = "VendorInfoEditor";
			base.Size = new System.Drawing.Size(298, 198);
			((ISupportInitialize)this.gridControl1).EndInit();
			((ISupportInitialize)this.gridView1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
