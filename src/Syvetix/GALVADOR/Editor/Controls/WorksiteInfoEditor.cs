/*
 * Loads a company's worksites from the data provider as Worksite objects, shows them in an
 * editable grid, and returns them as dictionaries through Worksites. Init must run first, because
 * it creates the list that the grid and Worksites share. Grid edits change those objects directly,
 * so Worksites reflects them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using static Syvetix.GALVADOR.UtilizedDataCollector;

namespace Syvetix.GALVADOR.Editor.Controls
{
    /// <summary>
    /// The company's worksites, one grid row per Worksite.
    /// </summary>
    public class WorksiteInfoEditor : BasePTSEditControl
    {
        private BindingList<Worksite> WorksiteList;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        public WorksiteInfoEditor()
        {
            InitializeComponent();
        }

        public override string ControlType
        {
            // Names the tab page this panel is placed on.
            get { return "Worksites"; }
        }

        public override decimal AddOrder
        {
            get { return 26; }
        }

        public override void Init(List<UtilizedDataField> utilizedData, IDataProvider dataProvider, string companyID, string state, string localCode, string atlasType, PTSEditForm parentEditForm)
        {
            base.Init(utilizedData, dataProvider, companyID, state, localCode, atlasType, parentEditForm);
            WorksiteList = new BindingList<Worksite>();
            foreach (var data in dataProvider.Worksites(companyID))
            {
                var worksite = new Worksite();
                // Each provider dictionary becomes one Worksite, which is also given the company
                // ID.
                worksite.FillFromDictionary(data, companyID);
                WorksiteList.Add(worksite);
            }
            gridControl1.DataSource = WorksiteList;
            gridView1.PopulateColumns();
            // CompanyID is hidden, and WorksiteID is shown but read-only.
            gridView1.Columns["CompanyID"].Visible = false;
            gridView1.Columns["WorksiteID"].OptionsColumn.AllowEdit = false;
            // Because ColumnAutoWidth is off, this sizes each column to its content.
            gridView1.BestFitColumns();
        }

        public IEnumerable<Dictionary<string, object>> Worksites(string companyID)
        {
            // A null or empty companyID returns every worksite; otherwise only that company's
            // worksites are returned.
            return WorksiteList.Where(w => string.IsNullOrEmpty(companyID) || w.CompanyID == companyID).Select(w => w.ToDictionary());
        }

        public override bool SupportsData(List<UtilizedDataField> utilizedData)
        {
            // True when any utilized field belongs to the Worksites entity.
            return utilizedData.Any(u => u.ParentDataEntity.Name == "Worksites");
        }

        void gridView1_ColumnChanged(object sender, EventArgs e)
        {
            var column = (GridColumn)sender;
            column.Caption = PTSEditorUtils.SplitFieldNameOnCamelCase(column.FieldName);
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.ColumnChanged += new EventHandler(this.gridView1_ColumnChanged);
            this.Controls.Add(this.gridControl1);
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Size = new System.Drawing.Size(600, 200);
            this.ResumeLayout(false);
        }
    }
}
