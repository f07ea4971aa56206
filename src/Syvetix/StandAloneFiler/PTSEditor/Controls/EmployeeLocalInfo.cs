/*
 * Builds an in-memory table of employee records for one company, state and local code, and hands
 * those records back as dictionaries. Init must run first. It records the three keys, creates one
 * column per utilized field whose parent entity is "Employee", and fills one row per employee that
 * the data provider returns. EmployeesForLocal then replays the stored rows, but only when the
 * caller's non-empty keys match the ones given to Init.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.StandAloneFiler.PTSEditor.Controls
{
    public class EmployeeLocalInfo : UserControl
    {
        private List<Syvetix.GALVADOR.UtilizedDataCollector.UtilizedDataField> utilizedData;
        private Syvetix.GALVADOR.IDataProvider dataProvider;
        private string companyID, state, localCode;

        DataTable boundData;

        private System.ComponentModel.IContainer components = null;

        public EmployeeLocalInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every column is typed string, whatever field name is passed.
        /// </summary>
        private Type GetFieldDataType(string fieldName)
        {
            return typeof(string);
        }

        public void Init(List<Syvetix.GALVADOR.UtilizedDataCollector.UtilizedDataField> utilizedData, Syvetix.GALVADOR.IDataProvider dataProvider, string companyID, string state, string localCode)
        {
            this.utilizedData = utilizedData;
            this.companyID = companyID;
            this.state = state;
            this.localCode = localCode;

          


            // Each call to Init builds a new table, so rows from an earlier call are dropped.
            boundData = new DataTable();

            foreach (Syvetix.GALVADOR.UtilizedDataCollector.UtilizedDataField uf in utilizedData)
            {
                // Add a column to the data table that represents the current UtilizedDataField
                if (uf.ParentDataEntity.Name == "Employee")
                {
                    // If two Employee fields share a FieldName, Columns.Add throws
                    // DuplicateNameException.
                    boundData.Columns.Add(uf.FieldName,
                        GetFieldDataType(uf.FieldName));
                }
            }
            
            // The provider result is cast to a sequence of dictionaries, and the municipality
            // argument is passed as null.
            foreach (Dictionary<string, object> empDat in (IEnumerable<Dictionary<string, object>>)dataProvider.EmployeesForLocal(
                                                                            companyID, state, localCode, null))
            {
                DataRow newRow = boundData.NewRow();


                foreach (DataColumn col in boundData.Columns)
                {

                    // Keys with no matching column are ignored, and a column with no matching key
                    // stays DBNull in the row.
                    if (empDat.ContainsKey(col.ColumnName))
                    {
                        newRow[col] = empDat[col.ColumnName];
                    }
                }

                boundData.Rows.Add(newRow);
            }

        }

        public IEnumerable<Dictionary<string, object>> EmployeesForLocal(string CompanyID,
                                string State, string LocalCode, string MunicipalityCode)
        {
            // A null or empty argument acts as a wildcard, while a non-empty one must equal the
            // value stored by Init. With "OH" stored, State "PA" yields nothing and State null
            // yields every row. Because this is an iterator, the check runs on the first MoveNext,
            // not when the method is called.
            if ((companyID != CompanyID && !String.IsNullOrEmpty(CompanyID)) ||
                    (state != State && !String.IsNullOrEmpty(State)) ||
                    (localCode != LocalCode && !String.IsNullOrEmpty(LocalCode)))
            {
                yield break;
            }
            else
            {


                foreach (DataRow r in boundData.Rows)
                {
                    // Each row gets a fresh dictionary keyed by column name, so callers can change
                    // it without touching the table.
                    Dictionary<string, object> res = new Dictionary<string, object>();

                    foreach (DataColumn c in r.Table.Columns)
                    {
                        res.Add(c.ColumnName, r[c]);
                    }

                    yield return res;
                }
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EmployeeInfo";
            this.Size = new System.Drawing.Size(657, 255);
            this.ResumeLayout(false);
        }
    }
}
