namespace AutoCal
{
        partial class CfrmMain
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
                this.btnLoadFits = new System.Windows.Forms.Button();
                this.lblFits = new System.Windows.Forms.Label();
                this.btnLoadCoo = new System.Windows.Forms.Button();
                this.lblCoo = new System.Windows.Forms.Label();
                this.btnImportCat = new System.Windows.Forms.Button();
                this.lblCat = new System.Windows.Forms.Label();
                this.lblMag = new System.Windows.Forms.Label();
                this.cboMag = new System.Windows.Forms.ComboBox();
                this.lblTarget = new System.Windows.Forms.Label();
                this.btnAutoCal = new System.Windows.Forms.Button();
                this.pnlImage = new System.Windows.Forms.Panel();
                this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
                this.dlgSave = new System.Windows.Forms.SaveFileDialog();
                this.SuspendLayout();
                // 
                // btnLoadFits
                // 
                this.btnLoadFits.Location = new System.Drawing.Point(12, 12);
                this.btnLoadFits.Name = "btnLoadFits";
                this.btnLoadFits.Size = new System.Drawing.Size(130, 23);
                this.btnLoadFits.TabIndex = 0;
                this.btnLoadFits.Text = "Load FITS...";
                this.btnLoadFits.UseVisualStyleBackColor = true;
                this.btnLoadFits.Click += new System.EventHandler(this.btnLoadFits_Click);
                // 
                // lblFits
                // 
                this.lblFits.AutoSize = true;
                this.lblFits.Location = new System.Drawing.Point(12, 40);
                this.lblFits.Name = "lblFits";
                this.lblFits.TabIndex = 1;
                this.lblFits.Text = "No image loaded";
                // 
                // btnLoadCoo
                // 
                this.btnLoadCoo.Location = new System.Drawing.Point(12, 80);
                this.btnLoadCoo.Name = "btnLoadCoo";
                this.btnLoadCoo.Size = new System.Drawing.Size(130, 23);
                this.btnLoadCoo.TabIndex = 2;
                this.btnLoadCoo.Text = "Load coordinates...";
                this.btnLoadCoo.UseVisualStyleBackColor = true;
                this.btnLoadCoo.Click += new System.EventHandler(this.btnLoadCoo_Click);
                // 
                // lblCoo
                // 
                this.lblCoo.AutoSize = true;
                this.lblCoo.Location = new System.Drawing.Point(12, 108);
                this.lblCoo.Name = "lblCoo";
                this.lblCoo.TabIndex = 3;
                this.lblCoo.Text = "No coordinates loaded";
                // 
                // btnImportCat
                // 
                this.btnImportCat.Enabled = false;
                this.btnImportCat.Location = new System.Drawing.Point(12, 140);
                this.btnImportCat.Name = "btnImportCat";
                this.btnImportCat.Size = new System.Drawing.Size(130, 23);
                this.btnImportCat.TabIndex = 4;
                this.btnImportCat.Text = "Import Catalogue...";
                this.btnImportCat.UseVisualStyleBackColor = true;
                this.btnImportCat.Click += new System.EventHandler(this.btnImportCat_Click);
                // 
                // lblCat
                // 
                this.lblCat.AutoSize = true;
                this.lblCat.Location = new System.Drawing.Point(12, 168);
                this.lblCat.Name = "lblCat";
                this.lblCat.TabIndex = 5;
                this.lblCat.Text = "No catalogue imported";
                // 
                // lblMag
                // 
                this.lblMag.AutoSize = true;
                this.lblMag.Location = new System.Drawing.Point(12, 196);
                this.lblMag.Name = "lblMag";
                this.lblMag.TabIndex = 6;
                this.lblMag.Text = "Magnitude:";
                // 
                // cboMag
                // 
                this.cboMag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboMag.Location = new System.Drawing.Point(80, 193);
                this.cboMag.Name = "cboMag";
                this.cboMag.Size = new System.Drawing.Size(100, 21);
                this.cboMag.TabIndex = 7;
                // 
                // lblTarget
                // 
                this.lblTarget.AutoSize = true;
                this.lblTarget.Location = new System.Drawing.Point(12, 230);
                this.lblTarget.Name = "lblTarget";
                this.lblTarget.TabIndex = 8;
                this.lblTarget.Text = "No target chosen";
                // 
                // btnAutoCal
                // 
                this.btnAutoCal.Enabled = false;
                this.btnAutoCal.Location = new System.Drawing.Point(12, 280);
                this.btnAutoCal.Name = "btnAutoCal";
                this.btnAutoCal.Size = new System.Drawing.Size(130, 40);
                this.btnAutoCal.TabIndex = 9;
                this.btnAutoCal.Text = "Auto-Calibrate";
                this.btnAutoCal.UseVisualStyleBackColor = true;
                this.btnAutoCal.Click += new System.EventHandler(this.btnAutoCal_Click);
                // 
                // pnlImage
                // 
                this.pnlImage.BackColor = System.Drawing.Color.Black;
                this.pnlImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.pnlImage.Location = new System.Drawing.Point(270, 12);
                this.pnlImage.Name = "pnlImage";
                this.pnlImage.Size = new System.Drawing.Size(400, 400);
                this.pnlImage.TabIndex = 10;
                this.pnlImage.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlImage_Paint);
                this.pnlImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlImage_MouseClick);
                // 
                // CfrmMain
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.PeachPuff;
                this.ClientSize = new System.Drawing.Size(684, 424);
                this.Controls.Add(this.pnlImage);
                this.Controls.Add(this.btnAutoCal);
                this.Controls.Add(this.lblTarget);
                this.Controls.Add(this.cboMag);
                this.Controls.Add(this.lblMag);
                this.Controls.Add(this.lblCat);
                this.Controls.Add(this.btnImportCat);
                this.Controls.Add(this.lblCoo);
                this.Controls.Add(this.btnLoadCoo);
                this.Controls.Add(this.lblFits);
                this.Controls.Add(this.btnLoadFits);
                this.Name = "CfrmMain";
                this.Text = "AutoCal";
                this.ResumeLayout(false);
                this.PerformLayout();
                }

            private System.Windows.Forms.Button btnLoadFits;
            private System.Windows.Forms.Label lblFits;
            private System.Windows.Forms.Button btnLoadCoo;
            private System.Windows.Forms.Label lblCoo;
            private System.Windows.Forms.Button btnImportCat;
            private System.Windows.Forms.Label lblCat;
            private System.Windows.Forms.Label lblMag;
            private System.Windows.Forms.ComboBox cboMag;
            private System.Windows.Forms.Label lblTarget;
            private System.Windows.Forms.Button btnAutoCal;
            private System.Windows.Forms.Panel pnlImage;
            private System.Windows.Forms.OpenFileDialog dlgOpen;
            private System.Windows.Forms.SaveFileDialog dlgSave;
            }
}
