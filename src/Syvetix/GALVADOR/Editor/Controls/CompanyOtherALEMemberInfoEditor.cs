/*
 * Loads a company's other aggregated ALE group members from the data provider into a DataTable and
 * shows them in an editable grid. CompanyOtherALEMemberInfo then hands the edited rows back as
 * dictionaries. Init must run before that property is read, because Init creates the table. The
 * grid's columns come from the table's columns, and the two ID columns are hidden.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using static Syvetix.GALVADOR.UtilizedDataCollector;

namespace Syvetix.GALVADOR.Editor.Controls
{
    /// <summary>
    /// The other members of the company's aggregated ALE group on a 1094-C.
    /// </summary>
    public class CompanyOtherALEMemberInfoEditor : BasePTSEditControl
    {
        /// <summary>
        /// The panel is offered when the spec uses either of these fields. The same list also adds
        /// the editable columns, which come after the two ID columns.
        /// </summary>
        public static List<string> SupportedData = new List<string> { "OtherALEMemberName", "OtherALEMemberEIN" };

        /// <summary>
        /// Created in Init and null until then. The grid and CompanyOtherALEMemberInfo both read
        /// this same table.
        /// </summary>
        private DataTable Members;
        private Label label10;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        public CompanyOtherALEMemberInfoEditor()
        {
            InitializeComponent();
        }

        public override decimal AddOrder
        {
            // 4.2 puts this panel after the designated entity panel (3) when the form sorts panels
            // by AddOrder.
            get { return 4.2m; }
        }

        public override void Init(List<UtilizedDataField> utilizedData, IDataProvider dataProvider, string companyID, string state, string localCode, string atlasType, PTSEditForm parentEditForm)
        {
            base.Init(utilizedData, dataProvider, companyID, state, localCode, atlasType, parentEditForm);
            Members = new DataTable();
            Members.Columns.Add("CompanyID");
            Members.Columns.Add("OtherALEMemberID");
            // Column order is CompanyID, OtherALEMemberID, then the supported fields. Row values
            // below are built in this same order.
            SupportedData.ForEach(f => Members.Columns.Add(f));
            // CompanyID comes from the argument, not from the member record. Every other column is
            // read with member.GetString under the column's own name.
            foreach (var member in dataProvider.Company1094COtherALEMembers(companyID))
                Members.Rows.Add(Members.Columns.Cast<DataColumn>().Select(c => c.ColumnName == "CompanyID" ? companyID : (object)member.GetString(c.ColumnName)).ToArray());
            gridControl1.DataSource = Members;
            // PopulateColumns runs after the data source is set, so the columns are built from the
            // table just filled.
            gridView1.PopulateColumns();
            gridView1.Columns["CompanyID"].Visible = false;
            gridView1.Columns["OtherALEMemberID"].Visible = false;
        }

        /// <summary>
        /// Enumerates the table as it stands, so the values reflect the grid edits. Each row
        /// becomes one dictionary keyed by column name, including the hidden IDs, and DBNull cells
        /// become null.
        /// </summary>
        public IEnumerable<Dictionary<string, object>> CompanyOtherALEMemberInfo
        {
            get
            {
                foreach (DataRow row in Members.Rows)
                    yield return Members.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => row[c] == DBNull.Value ? null : row[c]);
            }
        }

        public override bool SupportsData(List<UtilizedDataField> utilizedData)
        {
            return utilizedData.Any(u => SupportedData.Contains(u.FieldName));
        }

        /// <summary>
        /// The sender is the grid column itself. The caption is derived from the column's field
        /// name.
        /// </summary>
        void gridView1_ColumnChanged(object sender, EventArgs e)
        {
            var column = (GridColumn)sender;
            column.Caption = PTSEditorUtils.SplitFieldNameOnCamelCase(column.FieldName);
        }

        private void InitializeComponent()
        {
            this.label10 = new Label();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            this.label10.AutoSize = true;
            this.label10.Dock = DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.label10.Text = "Other ALE Members";
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.ColumnChanged += new EventHandler(this.gridView1_ColumnChanged);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.label10);
            this.Size = new System.Drawing.Size(600, 160);
            this.ResumeLayout(false);
        }
    }
}
