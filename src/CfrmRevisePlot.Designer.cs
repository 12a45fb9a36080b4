namespace AutoCal
{
        partial class CfrmRevisePlot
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
                this.ctrGraph = new AutoCal.LinearGraph();
                this.lblOriginal = new System.Windows.Forms.Label();
                this.lblMuSigmaOriginal = new System.Windows.Forms.Label();
                this.lblTargetMOriginal = new System.Windows.Forms.Label();
                this.lblRevised = new System.Windows.Forms.Label();
                this.lblFit = new System.Windows.Forms.Label();
                this.lblMuSigma = new System.Windows.Forms.Label();
                this.lblTargetM = new System.Windows.Forms.Label();
                this.chkPlotSelected = new System.Windows.Forms.CheckBox();
                this.chkScaleSelected = new System.Windows.Forms.CheckBox();
                this.chkGridLines = new System.Windows.Forms.CheckBox();
                this.lblSigma = new System.Windows.Forms.Label();
                this.nudSigma = new System.Windows.Forms.NumericUpDown();
                this.btnRemoveSigma = new System.Windows.Forms.Button();
                ((System.ComponentModel.ISupportInitialize)(this.nudSigma)).BeginInit();
                this.SuspendLayout();
                // 
                // ctrGraph
                // 
                this.ctrGraph.Location = new System.Drawing.Point(12, 12);
                this.ctrGraph.Name = "ctrGraph";
                this.ctrGraph.Size = new System.Drawing.Size(504, 544);
                this.ctrGraph.TabIndex = 0;
                // 
                // lblOriginal
                // 
                this.lblOriginal.AutoSize = true;
                this.lblOriginal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblOriginal.Location = new System.Drawing.Point(530, 12);
                this.lblOriginal.Name = "lblOriginal";
                this.lblOriginal.TabIndex = 1;
                this.lblOriginal.Text = "Original fit";
                // 
                // lblMuSigmaOriginal
                // 
                this.lblMuSigmaOriginal.AutoSize = true;
                this.lblMuSigmaOriginal.Location = new System.Drawing.Point(530, 32);
                this.lblMuSigmaOriginal.Name = "lblMuSigmaOriginal";
                this.lblMuSigmaOriginal.TabIndex = 2;
                this.lblMuSigmaOriginal.Text = "MuSigma";
                // 
                // lblTargetMOriginal
                // 
                this.lblTargetMOriginal.AutoSize = true;
                this.lblTargetMOriginal.Location = new System.Drawing.Point(530, 52);
                this.lblTargetMOriginal.Name = "lblTargetMOriginal";
                this.lblTargetMOriginal.TabIndex = 3;
                this.lblTargetMOriginal.Text = "M = 999.99";
                // 
                // lblRevised
                // 
                this.lblRevised.AutoSize = true;
                this.lblRevised.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblRevised.Location = new System.Drawing.Point(530, 92);
                this.lblRevised.Name = "lblRevised";
                this.lblRevised.TabIndex = 4;
                this.lblRevised.Text = "Revised fit";
                // 
                // lblFit
                // 
                this.lblFit.AutoSize = true;
                this.lblFit.Location = new System.Drawing.Point(530, 112);
                this.lblFit.Name = "lblFit";
                this.lblFit.TabIndex = 5;
                this.lblFit.Text = "Fit";
                // 
                // lblMuSigma
                // 
                this.lblMuSigma.AutoSize = true;
                this.lblMuSigma.Location = new System.Drawing.Point(530, 132);
                this.lblMuSigma.Name = "lblMuSigma";
                this.lblMuSigma.TabIndex = 6;
                this.lblMuSigma.Text = "MuSigma";
                // 
                // lblTargetM
                // 
                this.lblTargetM.AutoSize = true;
                this.lblTargetM.Location = new System.Drawing.Point(530, 152);
                this.lblTargetM.Name = "lblTargetM";
                this.lblTargetM.TabIndex = 7;
                this.lblTargetM.Text = "M = 999.99";
                // 
                // chkPlotSelected
                // 
                this.chkPlotSelected.AutoSize = true;
                this.chkPlotSelected.Location = new System.Drawing.Point(530, 192);
                this.chkPlotSelected.Name = "chkPlotSelected";
                this.chkPlotSelected.TabIndex = 8;
                this.chkPlotSelected.Text = "Plot selected pairs only";
                this.chkPlotSelected.UseVisualStyleBackColor = true;
                this.chkPlotSelected.CheckedChanged += new System.EventHandler(this.chkOptions_CheckedChanged);
                // 
                // chkScaleSelected
                // 
                this.chkScaleSelected.AutoSize = true;
                this.chkScaleSelected.Location = new System.Drawing.Point(530, 215);
                this.chkScaleSelected.Name = "chkScaleSelected";
                this.chkScaleSelected.TabIndex = 9;
                this.chkScaleSelected.Text = "Scale to selected pairs";
                this.chkScaleSelected.UseVisualStyleBackColor = true;
                this.chkScaleSelected.CheckedChanged += new System.EventHandler(this.chkOptions_CheckedChanged);
                // 
                // chkGridLines
                // 
                this.chkGridLines.AutoSize = true;
                this.chkGridLines.Checked = true;
                this.chkGridLines.Location = new System.Drawing.Point(530, 238);
                this.chkGridLines.Name = "chkGridLines";
                this.chkGridLines.TabIndex = 10;
                this.chkGridLines.Text = "Grid lines";
                this.chkGridLines.UseVisualStyleBackColor = true;
                this.chkGridLines.CheckedChanged += new System.EventHandler(this.chkOptions_CheckedChanged);
                // 
                // lblSigma
                // 
                this.lblSigma.AutoSize = true;
                this.lblSigma.Location = new System.Drawing.Point(530, 278);
                this.lblSigma.Name = "lblSigma";
                this.lblSigma.TabIndex = 11;
                this.lblSigma.Text = "Remove pairs beyond (sigma):";
                // 
                // nudSigma
                // 
                this.nudSigma.DecimalPlaces = 1;
                this.nudSigma.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
                this.nudSigma.Value = new decimal(new int[] { 2, 0, 0, 0 });
                this.nudSigma.Location = new System.Drawing.Point(530, 298);
                this.nudSigma.Name = "nudSigma";
                this.nudSigma.Size = new System.Drawing.Size(60, 20);
                this.nudSigma.TabIndex = 12;
                // 
                // btnRemoveSigma
                // 
                this.btnRemoveSigma.Location = new System.Drawing.Point(530, 324);
                this.btnRemoveSigma.Name = "btnRemoveSigma";
                this.btnRemoveSigma.Size = new System.Drawing.Size(110, 23);
                this.btnRemoveSigma.TabIndex = 13;
                this.btnRemoveSigma.Text = "Remove outliers";
                this.btnRemoveSigma.UseVisualStyleBackColor = true;
                this.btnRemoveSigma.Click += new System.EventHandler(this.btnRemoveSigma_Click);
                // 
                // CfrmRevisePlot
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.PeachPuff;
                this.ClientSize = new System.Drawing.Size(730, 568);
                this.Controls.Add(this.btnRemoveSigma);
                this.Controls.Add(this.nudSigma);
                this.Controls.Add(this.lblSigma);
                this.Controls.Add(this.chkGridLines);
                this.Controls.Add(this.chkScaleSelected);
                this.Controls.Add(this.chkPlotSelected);
                this.Controls.Add(this.lblTargetM);
                this.Controls.Add(this.lblMuSigma);
                this.Controls.Add(this.lblFit);
                this.Controls.Add(this.lblRevised);
                this.Controls.Add(this.lblTargetMOriginal);
                this.Controls.Add(this.lblMuSigmaOriginal);
                this.Controls.Add(this.lblOriginal);
                this.Controls.Add(this.ctrGraph);
                this.Name = "CfrmRevisePlot";
                this.Text = "Review graph";
                ((System.ComponentModel.ISupportInitialize)(this.nudSigma)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();
                }

            private AutoCal.LinearGraph ctrGraph;
            private System.Windows.Forms.Label lblOriginal;
            private System.Windows.Forms.Label lblMuSigmaOriginal;
            private System.Windows.Forms.Label lblTargetMOriginal;
            private System.Windows.Forms.Label lblRevised;
            private System.Windows.Forms.Label lblFit;
            private System.Windows.Forms.Label lblMuSigma;
            private System.Windows.Forms.Label lblTargetM;
            private System.Windows.Forms.CheckBox chkPlotSelected;
            private System.Windows.Forms.CheckBox chkScaleSelected;
            private System.Windows.Forms.CheckBox chkGridLines;
            private System.Windows.Forms.Label lblSigma;
            private System.Windows.Forms.NumericUpDown nudSigma;
            private System.Windows.Forms.Button btnRemoveSigma;
            }
}
