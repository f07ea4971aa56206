namespace Syvetix.SolEFileWizard
{
    partial class StateW2Id
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvStateIDs = new System.Windows.Forms.DataGridView();
			this.label1 = new System.Windows.Forms.Label();
			this.btnUpdateStateW2IDs = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbBothYEandMaster = new System.Windows.Forms.RadioButton();
			this.rbYearEndTable = new System.Windows.Forms.RadioButton();
			this.W2State = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.W2Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvStateIDs)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvStateIDs
			// 
			this.dgvStateIDs.AllowUserToAddRows = false;
			this.dgvStateIDs.AllowUserToDeleteRows = false;
			this.dgvStateIDs.AllowUserToResizeRows = false;
			this.dgvStateIDs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvStateIDs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvStateIDs.BackgroundColor = System.Drawing.Color.White;
			this.dgvStateIDs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvStateIDs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.W2State,
            this.W2Id});
			this.dgvStateIDs.Location = new System.Drawing.Point(15, 15);
			this.dgvStateIDs.Name = "dgvStateIDs";
			this.dgvStateIDs.RowHeadersVisible = false;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvStateIDs.RowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvStateIDs.Size = new System.Drawing.Size(275, 283);
			this.dgvStateIDs.TabIndex = 0;
			this.dgvStateIDs.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvStateIDs_CellBeginEdit);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(325, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(181, 52);
			this.label1.TabIndex = 1;
			this.label1.Text = "If you would like to edit the State W-2\r\nTax IDs, please make your changes\r\nhere" +
				" and select the \'Update\' button.\r\n\r\n";
			// 
			// btnUpdateStateW2IDs
			// 
			this.btnUpdateStateW2IDs.Location = new System.Drawing.Point(328, 226);
			this.btnUpdateStateW2IDs.Name = "btnUpdateStateW2IDs";
			this.btnUpdateStateW2IDs.Size = new System.Drawing.Size(75, 23);
			this.btnUpdateStateW2IDs.TabIndex = 2;
			this.btnUpdateStateW2IDs.Text = "Update";
			this.btnUpdateStateW2IDs.UseVisualStyleBackColor = true;
			this.btnUpdateStateW2IDs.Click += new System.EventHandler(this.btnUpdateStateW2IDs_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbBothYEandMaster);
			this.groupBox1.Controls.Add(this.rbYearEndTable);
			this.groupBox1.Location = new System.Drawing.Point(328, 85);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(162, 103);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Tables to Update";
			// 
			// rbBothYEandMaster
			// 
			this.rbBothYEandMaster.AutoSize = true;
			this.rbBothYEandMaster.Location = new System.Drawing.Point(9, 60);
			this.rbBothYEandMaster.Name = "rbBothYEandMaster";
			this.rbBothYEandMaster.Size = new System.Drawing.Size(150, 17);
			this.rbBothYEandMaster.TabIndex = 1;
			this.rbBothYEandMaster.TabStop = true;
			this.rbBothYEandMaster.Text = "Both Year End and Master";
			this.rbBothYEandMaster.UseVisualStyleBackColor = true;
			// 
			// rbYearEndTable
			// 
			this.rbYearEndTable.AutoSize = true;
			this.rbYearEndTable.Location = new System.Drawing.Point(9, 30);
			this.rbYearEndTable.Name = "rbYearEndTable";
			this.rbYearEndTable.Size = new System.Drawing.Size(93, 17);
			this.rbYearEndTable.TabIndex = 0;
			this.rbYearEndTable.TabStop = true;
			this.rbYearEndTable.Text = "Year End Only";
			this.rbYearEndTable.UseVisualStyleBackColor = true;
			// 
			// W2State
			// 
			this.W2State.DataPropertyName = "State";
			this.W2State.FillWeight = 76.14214F;
			this.W2State.HeaderText = "State";
			this.W2State.Name = "W2State";
			this.W2State.ReadOnly = true;
			// 
			// W2Id
			// 
			this.W2Id.DataPropertyName = "StateW2ID";
			this.W2Id.FillWeight = 123.8579F;
			this.W2Id.HeaderText = "State W2 ID";
			this.W2Id.Name = "W2Id";
			// 
			// StateW2Id
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnUpdateStateW2IDs);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dgvStateIDs);
			this.Name = "StateW2Id";
			this.Size = new System.Drawing.Size(528, 350);
			this.WizDescription = "Use the table below to enter and verify your State Withholding IDs.";
			this.WizTitle = "State Withholding IDs";
			((System.ComponentModel.ISupportInitialize)(this.dgvStateIDs)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion

		private System.Windows.Forms.DataGridView dgvStateIDs;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnUpdateStateW2IDs;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbBothYEandMaster;
		private System.Windows.Forms.RadioButton rbYearEndTable;
		private System.Windows.Forms.DataGridViewTextBoxColumn W2State;
		private System.Windows.Forms.DataGridViewTextBoxColumn W2Id;
    }
}
