namespace AutoCal
{
    partial class CfrmResults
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfrmResults));
            this.rtbInfo = new System.Windows.Forms.RichTextBox();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.grpAutoCal = new System.Windows.Forms.GroupBox();
            this.btnEditPlot = new System.Windows.Forms.Button();
            this.grpAutoCalResults = new System.Windows.Forms.GroupBox();
            this.lblTargetM = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMuSigmaOriginal = new System.Windows.Forms.Label();
            this.grpPlot = new System.Windows.Forms.GroupBox();
            this.btnSaveFits = new System.Windows.Forms.Button();
            this.btnReplot = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkCat1 = new System.Windows.Forms.CheckBox();
            this.chkCoo6 = new System.Windows.Forms.CheckBox();
            this.chkCoo5 = new System.Windows.Forms.CheckBox();
            this.chkCoo4 = new System.Windows.Forms.CheckBox();
            this.chkCoo1 = new System.Windows.Forms.CheckBox();
            this.chkCoo3 = new System.Windows.Forms.CheckBox();
            this.chkCoo2 = new System.Windows.Forms.CheckBox();
            this.chkCat11 = new System.Windows.Forms.CheckBox();
            this.chkCat9 = new System.Windows.Forms.CheckBox();
            this.chkCat7 = new System.Windows.Forms.CheckBox();
            this.chkCat5 = new System.Windows.Forms.CheckBox();
            this.chkCat10 = new System.Windows.Forms.CheckBox();
            this.chkCat3 = new System.Windows.Forms.CheckBox();
            this.chkCat2 = new System.Windows.Forms.CheckBox();
            this.chkCat8 = new System.Windows.Forms.CheckBox();
            this.chkCat4 = new System.Windows.Forms.CheckBox();
            this.chkCat6 = new System.Windows.Forms.CheckBox();
            this.btnSaveSummary = new System.Windows.Forms.Button();
            this.grpFitsImage = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.ctrGraph = new AutoCal.LinearGraph();
            this.grpAutoCal.SuspendLayout();
            this.grpAutoCalResults.SuspendLayout();
            this.grpPlot.SuspendLayout();
            this.grpFitsImage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtbInfo
            // 
            this.rtbInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbInfo.Location = new System.Drawing.Point(6, 19);
            this.rtbInfo.Name = "rtbInfo";
            this.rtbInfo.ReadOnly = true;
            this.rtbInfo.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.rtbInfo.Size = new System.Drawing.Size(473, 165);
            this.rtbInfo.TabIndex = 7;
            this.rtbInfo.Text = "";
            // 
            // pnlImage
            // 
            this.pnlImage.BackColor = System.Drawing.SystemColors.Control;
            this.pnlImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlImage.Location = new System.Drawing.Point(6, 19);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(400, 400);
            this.pnlImage.TabIndex = 9;
            // 
            // grpAutoCal
            // 
            this.grpAutoCal.BackColor = System.Drawing.Color.PeachPuff;
            this.grpAutoCal.Controls.Add(this.ctrGraph);
            this.grpAutoCal.Controls.Add(this.btnEditPlot);
            this.grpAutoCal.Controls.Add(this.grpAutoCalResults);
            this.grpAutoCal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAutoCal.Location = new System.Drawing.Point(664, 12);
            this.grpAutoCal.Name = "grpAutoCal";
            this.grpAutoCal.Size = new System.Drawing.Size(540, 662);
            this.grpAutoCal.TabIndex = 15;
            this.grpAutoCal.TabStop = false;
            this.grpAutoCal.Text = "Magnitude Calibration";
            // 
            // btnEditPlot
            // 
            this.btnEditPlot.Location = new System.Drawing.Point(19, 569);
            this.btnEditPlot.Name = "btnEditPlot";
            this.btnEditPlot.Size = new System.Drawing.Size(85, 81);
            this.btnEditPlot.TabIndex = 20;
            this.btnEditPlot.Text = "Review graph...";
            this.btnEditPlot.UseVisualStyleBackColor = true;
            this.btnEditPlot.Click += new System.EventHandler(this.btnEditPlot_Click);
            // 
            // grpAutoCalResults
            // 
            this.grpAutoCalResults.Controls.Add(this.lblTargetM);
            this.grpAutoCalResults.Controls.Add(this.lbl1);
            this.grpAutoCalResults.Controls.Add(this.label2);
            this.grpAutoCalResults.Controls.Add(this.lblMuSigmaOriginal);
            this.grpAutoCalResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAutoCalResults.Location = new System.Drawing.Point(110, 569);
            this.grpAutoCalResults.Name = "grpAutoCalResults";
            this.grpAutoCalResults.Size = new System.Drawing.Size(413, 81);
            this.grpAutoCalResults.TabIndex = 0;
            this.grpAutoCalResults.TabStop = false;
            this.grpAutoCalResults.Text = "Initial Results";
            // 
            // lblTargetM
            // 
            this.lblTargetM.AutoSize = true;
            this.lblTargetM.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetM.Location = new System.Drawing.Point(243, 38);
            this.lblTargetM.Name = "lblTargetM";
            this.lblTargetM.Size = new System.Drawing.Size(98, 20);
            this.lblTargetM.TabIndex = 17;
            this.lblTargetM.Text = "M = 999.99";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(244, 16);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(163, 13);
            this.lbl1.TabIndex = 16;
            this.lbl1.Text = "Calibrated target magnitude";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(223, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Mean and standard deviation of graph";
            // 
            // lblMuSigmaOriginal
            // 
            this.lblMuSigmaOriginal.AutoSize = true;
            this.lblMuSigmaOriginal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMuSigmaOriginal.Location = new System.Drawing.Point(6, 43);
            this.lblMuSigmaOriginal.Name = "lblMuSigmaOriginal";
            this.lblMuSigmaOriginal.Size = new System.Drawing.Size(58, 13);
            this.lblMuSigmaOriginal.TabIndex = 14;
            this.lblMuSigmaOriginal.Text = "MuSigma";
            // 
            // grpPlot
            // 
            this.grpPlot.Controls.Add(this.btnSaveFits);
            this.grpPlot.Controls.Add(this.btnReplot);
            this.grpPlot.Controls.Add(this.label16);
            this.grpPlot.Controls.Add(this.label15);
            this.grpPlot.Controls.Add(this.label14);
            this.grpPlot.Controls.Add(this.label13);
            this.grpPlot.Controls.Add(this.label12);
            this.grpPlot.Controls.Add(this.label11);
            this.grpPlot.Controls.Add(this.label10);
            this.grpPlot.Controls.Add(this.label8);
            this.grpPlot.Controls.Add(this.label7);
            this.grpPlot.Controls.Add(this.label6);
            this.grpPlot.Controls.Add(this.label5);
            this.grpPlot.Controls.Add(this.label4);
            this.grpPlot.Controls.Add(this.label3);
            this.grpPlot.Controls.Add(this.chkCat1);
            this.grpPlot.Controls.Add(this.chkCoo6);
            this.grpPlot.Controls.Add(this.chkCoo5);
            this.grpPlot.Controls.Add(this.chkCoo4);
            this.grpPlot.Controls.Add(this.chkCoo1);
            this.grpPlot.Controls.Add(this.chkCoo3);
            this.grpPlot.Controls.Add(this.chkCoo2);
            this.grpPlot.Controls.Add(this.chkCat11);
            this.grpPlot.Controls.Add(this.chkCat9);
            this.grpPlot.Controls.Add(this.chkCat7);
            this.grpPlot.Controls.Add(this.chkCat5);
            this.grpPlot.Controls.Add(this.chkCat10);
            this.grpPlot.Controls.Add(this.chkCat3);
            this.grpPlot.Controls.Add(this.chkCat2);
            this.grpPlot.Controls.Add(this.chkCat8);
            this.grpPlot.Controls.Add(this.chkCat4);
            this.grpPlot.Controls.Add(this.chkCat6);
            this.grpPlot.Location = new System.Drawing.Point(412, 19);
            this.grpPlot.Name = "grpPlot";
            this.grpPlot.Size = new System.Drawing.Size(223, 358);
            this.grpPlot.TabIndex = 41;
            this.grpPlot.TabStop = false;
            this.grpPlot.Text = "Overlays";
            // 
            // btnSaveFits
            // 
            this.btnSaveFits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveFits.Location = new System.Drawing.Point(6, 330);
            this.btnSaveFits.Name = "btnSaveFits";
            this.btnSaveFits.Size = new System.Drawing.Size(211, 23);
            this.btnSaveFits.TabIndex = 42;
            this.btnSaveFits.Text = "Save image to file...";
            this.btnSaveFits.UseVisualStyleBackColor = true;
            this.btnSaveFits.Click += new System.EventHandler(this.btnSaveFits_Click);
            // 
            // btnReplot
            // 
            this.btnReplot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReplot.Location = new System.Drawing.Point(6, 302);
            this.btnReplot.Name = "btnReplot";
            this.btnReplot.Size = new System.Drawing.Size(211, 23);
            this.btnReplot.TabIndex = 53;
            this.btnReplot.Text = "Replot";
            this.btnReplot.UseVisualStyleBackColor = true;
            this.btnReplot.Click += new System.EventHandler(this.btnReplot_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(166, 27);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(55, 13);
            this.label16.TabIndex = 52;
            this.label16.Text = "Catalogue";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(124, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(36, 13);
            this.label15.TabIndex = 51;
            this.label15.Text = "Frame";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(6, 272);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 13);
            this.label14.TabIndex = 50;
            this.label14.Text = "11. Matched 10.";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(6, 249);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(128, 13);
            this.label13.TabIndex = 49;
            this.label13.Text = "10. Finally Transformed 2.";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(6, 225);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 13);
            this.label12.TabIndex = 48;
            this.label12.Text = "9. Matched 8.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(6, 204);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(115, 13);
            this.label11.TabIndex = 47;
            this.label11.Text = "8. Once transformed 7.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(6, 180);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 46;
            this.label10.Text = "7. Flipped 2.";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(6, 157);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 13);
            this.label8.TabIndex = 45;
            this.label8.Text = "6. Once transformed 5.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 134);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 44;
            this.label7.Text = "5. Flipped 4.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(6, 111);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 43;
            this.label6.Text = "4. Matched 3.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "3. n(f) and n(c)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 13);
            this.label4.TabIndex = 41;
            this.label4.Text = "2. Doubles removed";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 40;
            this.label3.Text = "1. Original";
            // 
            // chkCat1
            // 
            this.chkCat1.AutoSize = true;
            this.chkCat1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCat1.Location = new System.Drawing.Point(185, 43);
            this.chkCat1.Name = "chkCat1";
            this.chkCat1.Size = new System.Drawing.Size(15, 14);
            this.chkCat1.TabIndex = 23;
            this.chkCat1.UseVisualStyleBackColor = true;
            // 
            // chkCoo6
            // 
            this.chkCoo6.AutoSize = true;
            this.chkCoo6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCoo6.Location = new System.Drawing.Point(136, 272);
            this.chkCoo6.Name = "chkCoo6";
            this.chkCoo6.Size = new System.Drawing.Size(15, 14);
            this.chkCoo6.TabIndex = 24;
            this.chkCoo6.UseVisualStyleBackColor = true;
            // 
            // chkCoo5
            // 
            this.chkCoo5.AutoSize = true;
            this.chkCoo5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCoo5.Location = new System.Drawing.Point(136, 225);
            this.chkCoo5.Name = "chkCoo5";
            this.chkCoo5.Size = new System.Drawing.Size(15, 14);
            this.chkCoo5.TabIndex = 25;
            this.chkCoo5.UseVisualStyleBackColor = true;
            // 
            // chkCoo4
            // 
            this.chkCoo4.AutoSize = true;
            this.chkCoo4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCoo4.Location = new System.Drawing.Point(136, 111);
            this.chkCoo4.Name = "chkCoo4";
            this.chkCoo4.Size = new System.Drawing.Size(15, 14);
            this.chkCoo4.TabIndex = 32;
            this.chkCoo4.UseVisualStyleBackColor = true;
            // 
            // chkCoo1
            // 
            this.chkCoo1.AutoSize = true;
            this.chkCoo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCoo1.Location = new System.Drawing.Point(136, 43);
            this.chkCoo1.Name = "chkCoo1";
            this.chkCoo1.Size = new System.Drawing.Size(15, 14);
            this.chkCoo1.TabIndex = 33;
            this.chkCoo1.UseVisualStyleBackColor = true;
            // 
            // chkCoo3
            // 
            this.chkCoo3.AutoSize = true;
            this.chkCoo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCoo3.Location = new System.Drawing.Point(136, 88);
            this.chkCoo3.Name = "chkCoo3";
            this.chkCoo3.Size = new System.Drawing.Size(15, 14);
            this.chkCoo3.TabIndex = 26;
            this.chkCoo3.UseVisualStyleBackColor = true;
            // 
            // chkCoo2
            // 
            this.chkCoo2.AutoSize = true;
            this.chkCoo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCoo2.Location = new System.Drawing.Point(136, 65);
            this.chkCoo2.Name = "chkCoo2";
            this.chkCoo2.Size = new System.Drawing.Size(15, 14);
            this.chkCoo2.TabIndex = 27;
            this.chkCoo2.UseVisualStyleBackColor = true;
            // 
            // chkCat11
            // 
            this.chkCat11.AutoSize = true;
            this.chkCat11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCat11.Location = new System.Drawing.Point(185, 272);
            this.chkCat11.Name = "chkCat11";
            this.chkCat11.Size = new System.Drawing.Size(15, 14);
            this.chkCat11.TabIndex = 34;
            this.chkCat11.UseVisualStyleBackColor = true;
            // 
            // chkCat9
            // 
            this.chkCat9.AutoSize = true;
            this.chkCat9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCat9.Location = new System.Drawing.Point(185, 225);
            this.chkCat9.Name = "chkCat9";
            this.chkCat9.Size = new System.Drawing.Size(15, 14);
            this.chkCat9.TabIndex = 35;
            this.chkCat9.UseVisualStyleBackColor = true;
            // 
            // chkCat7
            // 
            this.chkCat7.AutoSize = true;
            this.chkCat7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCat7.Location = new System.Drawing.Point(185, 180);
            this.chkCat7.Name = "chkCat7";
            this.chkCat7.Size = new System.Drawing.Size(15, 14);
            this.chkCat7.TabIndex = 36;
            this.chkCat7.UseVisualStyleBackColor = true;
            // 
            // chkCat5
            // 
            this.chkCat5.AutoSize = true;
            this.chkCat5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCat5.Location = new System.Drawing.Point(185, 134);
            this.chkCat5.Name = "chkCat5";
            this.chkCat5.Size = new System.Drawing.Size(15, 14);
            this.chkCat5.TabIndex = 37;
            this.chkCat5.UseVisualStyleBackColor = true;
            // 
            // chkCat10
            // 
            this.chkCat10.AutoSize = true;
            this.chkCat10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCat10.Location = new System.Drawing.Point(185, 249);
            this.chkCat10.Name = "chkCat10";
            this.chkCat10.Size = new System.Drawing.Size(15, 14);
            this.chkCat10.TabIndex = 28;
            this.chkCat10.UseVisualStyleBackColor = true;
            // 
            // chkCat3
            // 
            this.chkCat3.AutoSize = true;
            this.chkCat3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCat3.Location = new System.Drawing.Point(185, 88);
            this.chkCat3.Name = "chkCat3";
            this.chkCat3.Size = new System.Drawing.Size(15, 14);
            this.chkCat3.TabIndex = 38;
            this.chkCat3.UseVisualStyleBackColor = true;
            // 
            // chkCat2
            // 
            this.chkCat2.AutoSize = true;
            this.chkCat2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCat2.Location = new System.Drawing.Point(185, 65);
            this.chkCat2.Name = "chkCat2";
            this.chkCat2.Size = new System.Drawing.Size(15, 14);
            this.chkCat2.TabIndex = 39;
            this.chkCat2.UseVisualStyleBackColor = true;
            // 
            // chkCat8
            // 
            this.chkCat8.AutoSize = true;
            this.chkCat8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCat8.Location = new System.Drawing.Point(185, 203);
            this.chkCat8.Name = "chkCat8";
            this.chkCat8.Size = new System.Drawing.Size(15, 14);
            this.chkCat8.TabIndex = 29;
            this.chkCat8.UseVisualStyleBackColor = true;
            // 
            // chkCat4
            // 
            this.chkCat4.AutoSize = true;
            this.chkCat4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCat4.Location = new System.Drawing.Point(185, 111);
            this.chkCat4.Name = "chkCat4";
            this.chkCat4.Size = new System.Drawing.Size(15, 14);
            this.chkCat4.TabIndex = 31;
            this.chkCat4.UseVisualStyleBackColor = true;
            // 
            // chkCat6
            // 
            this.chkCat6.AutoSize = true;
            this.chkCat6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCat6.Location = new System.Drawing.Point(185, 157);
            this.chkCat6.Name = "chkCat6";
            this.chkCat6.Size = new System.Drawing.Size(15, 14);
            this.chkCat6.TabIndex = 30;
            this.chkCat6.UseVisualStyleBackColor = true;
            // 
            // btnSaveSummary
            // 
            this.btnSaveSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveSummary.Location = new System.Drawing.Point(190, 190);
            this.btnSaveSummary.Name = "btnSaveSummary";
            this.btnSaveSummary.Size = new System.Drawing.Size(105, 23);
            this.btnSaveSummary.TabIndex = 42;
            this.btnSaveSummary.Text = "Save Summary...";
            this.btnSaveSummary.UseVisualStyleBackColor = true;
            this.btnSaveSummary.Click += new System.EventHandler(this.btnSaveSummary_Click);
            // 
            // grpFitsImage
            // 
            this.grpFitsImage.BackColor = System.Drawing.Color.PeachPuff;
            this.grpFitsImage.Controls.Add(this.pnlImage);
            this.grpFitsImage.Controls.Add(this.grpPlot);
            this.grpFitsImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpFitsImage.Location = new System.Drawing.Point(12, 243);
            this.grpFitsImage.Name = "grpFitsImage";
            this.grpFitsImage.Size = new System.Drawing.Size(646, 431);
            this.grpFitsImage.TabIndex = 43;
            this.grpFitsImage.TabStop = false;
            this.grpFitsImage.Text = "FITS Image";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox2.Controls.Add(this.rtbInfo);
            this.groupBox2.Controls.Add(this.btnSaveSummary);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(485, 225);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Summary";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox1.Controls.Add(this.btnNew);
            this.groupBox1.Controls.Add(this.btnExit);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(503, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(155, 80);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Controls";
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.Location = new System.Drawing.Point(6, 19);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(143, 23);
            this.btnNew.TabIndex = 2;
            this.btnNew.Text = "Restart program";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(6, 48);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(143, 23);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "Exit program";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ctrGraph
            // 
            this.ctrGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ctrGraph.DataPoints = null;
            this.ctrGraph.DotColour = System.Drawing.Color.Red;
            this.ctrGraph.Enabled = false;
            this.ctrGraph.Error = 0;
            this.ctrGraph.GridLines = true;
            this.ctrGraph.Intercept = 0;
            this.ctrGraph.LineColour = System.Drawing.Color.Black;
            this.ctrGraph.Location = new System.Drawing.Point(19, 19);
            this.ctrGraph.Mu = 0;
            this.ctrGraph.Name = "ctrGraph";
            this.ctrGraph.PlotSelected = false;
            this.ctrGraph.PointSize = 2;
            this.ctrGraph.Rsq = 0;
            this.ctrGraph.ScaleSelected = false;
            this.ctrGraph.SelectColour = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(196)))));
            this.ctrGraph.Sigma = 0;
            this.ctrGraph.Size = new System.Drawing.Size(504, 544);
            this.ctrGraph.Slope = 0;
            this.ctrGraph.TabIndex = 21;
            this.ctrGraph.Title = null;
            // 
            // CfrmResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Bisque;
            this.ClientSize = new System.Drawing.Size(1216, 699);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpAutoCal);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpFitsImage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CfrmResults";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ANALYSIS OF RESULTS";
            this.Shown += new System.EventHandler(this.CfrmResults_Shown);
            this.grpAutoCal.ResumeLayout(false);
            this.grpAutoCalResults.ResumeLayout(false);
            this.grpAutoCalResults.PerformLayout();
            this.grpPlot.ResumeLayout(false);
            this.grpPlot.PerformLayout();
            this.grpFitsImage.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox rtbInfo;
        public System.Windows.Forms.Panel pnlImage;
        private System.Windows.Forms.GroupBox grpAutoCal;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Label lblMuSigmaOriginal;
        private System.Windows.Forms.GroupBox grpPlot;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkCat1;
        private System.Windows.Forms.CheckBox chkCoo6;
        private System.Windows.Forms.CheckBox chkCoo5;
        private System.Windows.Forms.CheckBox chkCoo4;
        private System.Windows.Forms.CheckBox chkCoo1;
        private System.Windows.Forms.CheckBox chkCoo3;
        private System.Windows.Forms.CheckBox chkCoo2;
        private System.Windows.Forms.CheckBox chkCat11;
        private System.Windows.Forms.CheckBox chkCat9;
        private System.Windows.Forms.CheckBox chkCat7;
        private System.Windows.Forms.CheckBox chkCat5;
        private System.Windows.Forms.CheckBox chkCat10;
        private System.Windows.Forms.CheckBox chkCat3;
        private System.Windows.Forms.CheckBox chkCat2;
        private System.Windows.Forms.CheckBox chkCat8;
        private System.Windows.Forms.CheckBox chkCat4;
        private System.Windows.Forms.CheckBox chkCat6;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnReplot;
        private System.Windows.Forms.Button btnSaveSummary;
        private System.Windows.Forms.GroupBox grpFitsImage;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSaveFits;
        private System.Windows.Forms.GroupBox grpAutoCalResults;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTargetM;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnEditPlot;
        private AutoCal.LinearGraph ctrGraph;
    }
}
