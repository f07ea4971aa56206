/*
 * Shows and edits a subclass's set of company fields. Init reads the company row from the data
 * provider and adds a typed key/value control for each listed field the spec uses. Values reads
 * the controls back together with CompanyID, and GetCurrentErrors counts the invalid ones. Init
 * must run before Values, because CompanyID is set there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Syvetix.GALVADOR.UtilizedDataCollector;

namespace Syvetix.GALVADOR.Editor.Controls
{
    /// <summary>
    /// Base of the company panels that show a fixed set of company fields (core company, contact,
    /// designated entity): one key/value control for each of its fields that the spec uses, with
    /// the spec's type and required mark.
    /// </summary>
    public abstract class CompanyFieldsEditor : BasePTSEditControl
    {
        /// <summary>
        /// One control per shown field, in Fields order.
        /// </summary>
        private List<BaseKeyValueControl> EditControls = new List<BaseKeyValueControl>();
        private Label label10;
        private FlowLayoutPanel flowLayoutPanel1;

        protected CompanyFieldsEditor(string title)
        {
            // label10 exists only after InitializeComponent, so the title is set afterwards.
            InitializeComponent();
            label10.Text = title;
        }

        /// <summary>
        /// The company fields this panel shows.
        /// </summary>
        protected abstract List<string> Fields { get; }

        public override void Init(List<UtilizedDataField> utilizedData, IDataProvider dataProvider, string companyID, string state, string localCode, string atlasType, PTSEditForm parentEditForm)
        {
            // Runs first, so CompanyID is set for the lookup below and for Values.
            base.Init(utilizedData, dataProvider, companyID, state, localCode, atlasType, parentEditForm);
            // An unknown company gives an empty dictionary, so every control starts empty.
            var company = dataProvider.Companies.FirstOrDefault(c => c.GetString("CompanyID") == companyID) ?? new Dictionary<string, object>();
            OriginalCompany = company;
            foreach (var field in Fields)
            {
                var dat = utilizedData.FirstOrDefault(u => u.FieldName == field);
                // Fields the spec doesn't use get no control and are absent from Values.
                if (dat == null)
                    continue;
                object value = company.ContainsKey(field) ? company[field] : null;
                BaseKeyValueControl control;
                // The spec's data type picks the control, and only the text control takes the
                // required mark. A DateTime value in a field of another type is shown as a short
                // date in the current culture.
                if (dat.DataType == "System.Boolean")
                    control = new KeyValueBooleanControl(field, company.GetBoolean(field), dat.DataType, false);
                else if (dat.DataType == "System.DateTime")
                    control = new KeyValueDateTimeControl(field, company.GetDateTime(field), dat.DataType, false);
                else
                    control = new KeyValueTextControl(field, value is DateTime ? ((DateTime)value).ToShortDateString() : value, dat.DataType, false, dat.IsRequired, "{0}");
                EditControls.Add(control);
                flowLayoutPanel1.Controls.Add(control);
            }
        }

        /// <summary>
        /// The company as the data provider gave it.
        /// </summary>
        protected Dictionary<string, object> OriginalCompany { get; private set; }

        /// <summary>
        /// CompanyID and the current value of each control.
        /// </summary>
        protected Dictionary<string, object> Values
        {
            get
            {
                // Rebuilt from the controls' current values on each read.
                var values = new Dictionary<string, object> { { "CompanyID", CompanyID } };
                foreach (var control in EditControls)
                {
                    var v = control.GetCurrentValue();
                    values[v.Key] = v.Value;
                }
                return values;
            }
        }

        public override bool SupportsData(List<UtilizedDataField> utilizedData)
        {
            // True as soon as one spec field is among this panel's fields.
            return utilizedData.Any(u => Fields.Contains(u.FieldName));
        }

        public override int GetCurrentErrors()
        {
            return EditControls.Count(c => !c.IsValid);
        }

        /// <summary>
        /// The label is added after the fill panel, so its Top dock is laid out first and the panel
        /// fills the space below it. A maximum height of 0 leaves the height unbounded.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label10 = new Label();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.MaximumSize = new System.Drawing.Size(920, 0);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            // 
            // CompanyFieldsEditor
            // 
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.label10);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
