namespace AutoCal
{
        partial class CfrmConfigureTable
            {
            private System.ComponentModel.IContainer components = null;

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
                this.lblCatInfo = new System.Windows.Forms.Label();
                this.txtPreview = new System.Windows.Forms.TextBox();
                this.lblSeparator = new System.Windows.Forms.Label();
                this.cboSeparator = new System.Windows.Forms.ComboBox();
                this.lblSkip = new System.Windows.Forms.Label();
                this.nudSkip = new System.Windows.Forms.NumericUpDown();
                this.dgvColumns = new System.Windows.Forms.DataGridView();
                this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.colSample = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.colType = new System.Windows.Forms.DataGridViewComboBoxColumn();
                this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.btnImport = new System.Windows.Forms.Button();
                ((System.ComponentModel.ISupportInitialize)(this.nudSkip)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).BeginInit();
                this.SuspendLayout();
                // 
                // lblCatInfo
                // 
                this.lblCatInfo.AutoSize = true;
                this.lblCatInfo.Location = new System.Drawing.Point(12, 12);
                this.lblCatInfo.Name = "lblCatInfo";
                this.lblCatInfo.TabIndex = 0;
                this.lblCatInfo.Text = "        ";
                // 
                // txtPreview
                // 
                this.txtPreview.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtPreview.Location = new System.Drawing.Point(12, 32);
                this.txtPreview.Multiline = true;
                this.txtPreview.Name = "txtPreview";
                this.txtPreview.ReadOnly = true;
                this.txtPreview.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.txtPreview.Size = new System.Drawing.Size(560, 140);
                this.txtPreview.TabIndex = 1;
                this.txtPreview.TabStop = false;
                this.txtPreview.WordWrap = false;
                // 
                // lblSeparator
                // 
                this.lblSeparator.AutoSize = true;
                this.lblSeparator.Location = new System.Drawing.Point(12, 185);
                this.lblSeparator.Name = "lblSeparator";
                this.lblSeparator.TabIndex = 2;
                this.lblSeparator.Text = "Columns separated by:";
                // 
                // cboSeparator
                // 
                this.cboSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboSeparator.Items.AddRange(new object[] {
                "Commas",
                "Semicolons",
                "Tabs",
                "Spaces"});
                this.cboSeparator.Location = new System.Drawing.Point(140, 182);
                this.cboSeparator.Name = "cboSeparator";
                this.cboSeparator.Size = new System.Drawing.Size(100, 21);
                this.cboSeparator.TabIndex = 3;
                this.cboSeparator.SelectedIndexChanged += new System.EventHandler(this.ShowColumns);
                // 
                // lblSkip
                // 
                this.lblSkip.AutoSize = true;
                this.lblSkip.Location = new System.Drawing.Point(260, 185);
                this.lblSkip.Name = "lblSkip";
                this.lblSkip.TabIndex = 4;
                this.lblSkip.Text = "Header lines to skip:";
                // 
                // nudSkip
                // 
                this.nudSkip.Location = new System.Drawing.Point(380, 182);
                this.nudSkip.Name = "nudSkip";
                this.nudSkip.Size = new System.Drawing.Size(60, 20);
                this.nudSkip.TabIndex = 5;
                this.nudSkip.ValueChanged += new System.EventHandler(this.ShowColumns);
                // 
                // dgvColumns
                // 
                this.dgvColumns.AllowUserToAddRows = false;
                this.dgvColumns.AllowUserToDeleteRows = false;
                this.dgvColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.colNumber,
                this.colSample,
                this.colType,
                this.colName});
                this.dgvColumns.Location = new System.Drawing.Point(12, 215);
                this.dgvColumns.Name = "dgvColumns";
                this.dgvColumns.RowHeadersVisible = false;
                this.dgvColumns.Size = new System.Drawing.Size(560, 200);
                this.dgvColumns.TabIndex = 6;
                // 
                // colNumber
                // 
                this.colNumber.HeaderText = "Column";
                this.colNumber.Name = "colNumber";
                this.colNumber.ReadOnly = true;
                this.colNumber.Width = 60;
                // 
                // colSample
                // 
                this.colSample.HeaderText = "First line";
                this.colSample.Name = "colSample";
                this.colSample.ReadOnly = true;
                this.colSample.Width = 160;
                // 
                // colType
                // 
                this.colType.HeaderText = "Type";
                this.colType.Items.AddRange(new object[] {
                "None",
                "ID",
                "RA",
                "Dec",
                "Magnitude",
                "Error"});
                this.colType.Name = "colType";
                this.colType.Width = 160;
                // 
                // colName
                // 
                this.colName.HeaderText = "Magnitude name";
                this.colName.Name = "colName";
                this.colName.Width = 160;
                // 
                // btnImport
                // 
                this.btnImport.Location = new System.Drawing.Point(12, 425);
                this.btnImport.Name = "btnImport";
                this.btnImport.Size = new System.Drawing.Size(75, 23);
                this.btnImport.TabIndex = 7;
                this.btnImport.Text = "Import";
                this.btnImport.UseVisualStyleBackColor = true;
                this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
                // 
                // CfrmConfigureTable
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.PeachPuff;
                this.ClientSize = new System.Drawing.Size(584, 460);
                this.Controls.Add(this.btnImport);
                this.Controls.Add(this.dgvColumns);
                this.Controls.Add(this.nudSkip);
                this.Controls.Add(this.lblSkip);
                this.Controls.Add(this.cboSeparator);
                this.Controls.Add(this.lblSeparator);
                this.Controls.Add(this.txtPreview);
                this.Controls.Add(this.lblCatInfo);
                this.Name = "CfrmConfigureTable";
                this.Text = "Catalogue Format";
                ((System.ComponentModel.ISupportInitialize)(this.nudSkip)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();
                }

            private System.Windows.Forms.Label lblCatInfo;
            private System.Windows.Forms.TextBox txtPreview;
            private System.Windows.Forms.Label lblSeparator;
            private System.Windows.Forms.ComboBox cboSeparator;
            private System.Windows.Forms.Label lblSkip;
            private System.Windows.Forms.NumericUpDown nudSkip;
            private System.Windows.Forms.DataGridView dgvColumns;
            private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
            private System.Windows.Forms.DataGridViewTextBoxColumn colSample;
            private System.Windows.Forms.DataGridViewComboBoxColumn colType;
            private System.Windows.Forms.DataGridViewTextBoxColumn colName;
            private System.Windows.Forms.Button btnImport;
            }
}
