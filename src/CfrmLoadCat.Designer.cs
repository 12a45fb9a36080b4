namespace AutoCal
{
        partial class CfrmLoadCat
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
                this.btnImport = new System.Windows.Forms.Button();
                this.dlgOpenCat = new System.Windows.Forms.OpenFileDialog();
                this.btnLoad = new System.Windows.Forms.Button();
                this.txtCatName = new System.Windows.Forms.TextBox();
                this.lblLoaded = new System.Windows.Forms.Label();
                this.lblCatInfo = new System.Windows.Forms.Label();
                this.SuspendLayout();
                // 
                // btnImport
                // 
                this.btnImport.Enabled = false;
                this.btnImport.Location = new System.Drawing.Point(12, 67);
                this.btnImport.Name = "btnImport";
                this.btnImport.Size = new System.Drawing.Size(75, 23);
                this.btnImport.TabIndex = 0;
                this.btnImport.Text = "Import...";
                this.btnImport.UseVisualStyleBackColor = true;
                this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
                // 
                // dlgOpenCat
                // 
                this.dlgOpenCat.FileName = "openFileDialog1";
                // 
                // btnLoad
                // 
                this.btnLoad.Location = new System.Drawing.Point(12, 12);
                this.btnLoad.Name = "btnLoad";
                this.btnLoad.Size = new System.Drawing.Size(99, 23);
                this.btnLoad.TabIndex = 1;
                this.btnLoad.Text = "Load Catalogue...";
                this.btnLoad.UseVisualStyleBackColor = true;
                this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
                // 
                // txtCatName
                // 
                this.txtCatName.Location = new System.Drawing.Point(117, 12);
                this.txtCatName.Name = "txtCatName";
                this.txtCatName.ReadOnly = true;
                this.txtCatName.Size = new System.Drawing.Size(174, 20);
                this.txtCatName.TabIndex = 2;
                // 
                // lblLoaded
                // 
                this.lblLoaded.AutoSize = true;
                this.lblLoaded.Location = new System.Drawing.Point(12, 38);
                this.lblLoaded.Name = "lblLoaded";
                this.lblLoaded.Size = new System.Drawing.Size(106, 13);
                this.lblLoaded.TabIndex = 3;
                this.lblLoaded.Text = "No catalogue loaded";
                // 
                // lblCatInfo
                // 
                this.lblCatInfo.AutoSize = true;
                this.lblCatInfo.Location = new System.Drawing.Point(12, 51);
                this.lblCatInfo.Name = "lblCatInfo";
                this.lblCatInfo.Size = new System.Drawing.Size(31, 13);
                this.lblCatInfo.TabIndex = 4;
                this.lblCatInfo.Text = "        ";
                // 
                // CfrmLoadCat
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.PeachPuff;
                this.ClientSize = new System.Drawing.Size(768, 460);
                this.Controls.Add(this.lblCatInfo);
                this.Controls.Add(this.lblLoaded);
                this.Controls.Add(this.txtCatName);
                this.Controls.Add(this.btnLoad);
                this.Controls.Add(this.btnImport);
                this.Name = "CfrmLoadCat";
                this.Text = "Import Catalogue";
                this.ResumeLayout(false);
                this.PerformLayout();
                }

            private System.Windows.Forms.Button btnImport;
            private System.Windows.Forms.OpenFileDialog dlgOpenCat;
            private System.Windows.Forms.Button btnLoad;
            private System.Windows.Forms.TextBox txtCatName;
            private System.Windows.Forms.Label lblLoaded;
            private System.Windows.Forms.Label lblCatInfo;
            }
}
