using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AutoCal
{
        public partial class CfrmMain : Form
            {
            public static CFits CurrentFITS;
            static CStarList catList;
            static CfrmMain frmMain;                                              //The open main window, told when a catalogue arrives
            CStarList CooList;
            CStar Target;

            /// <summary>
            /// The imported catalogue. CfrmConfigureTable hands it in here, and the main window
            /// then shows its star count and its magnitude names.
            /// </summary>
            public static CStarList CatList
                {
                get { return catList; }
                set
                    {
                    catList = value;
                    // This is null until the main window is built; a catalogue set before then is
                    // only stored.
                    if (frmMain != null)
                        frmMain.ShowCatalogue();
                    }
                }

            public CfrmMain()
                {
                InitializeComponent();
                // Lets the static CatList setter reach this window.
                frmMain = this;
                }

            private void btnLoadFits_Click(object sender, EventArgs e)
                {
                dlgOpen.Filter = "FITS images (*.fits;*.fit;*.fts)|*.fits;*.fit;*.fts|All files (*.*)|*.*";
                // dlgOpen is shared with the coordinate load; clearing the name stops the last
                // file being offered.
                dlgOpen.FileName = "";

                if (dlgOpen.ShowDialog() == DialogResult.OK)
                    {
                    CurrentFITS = new CFits(dlgOpen.FileName);                    //Asks the plate scale itself
                    // Set after CFits has asked for the plate scale, so the wait cursor covers
                    // only the display.
                    Cursor.Current = Cursors.WaitCursor;
                    CFits.DisplayFits(CurrentFITS.Data, pnlImage);
                    lblFits.Text = CurrentFITS.Name + "\n" + CurrentFITS.WidthPx + " x " + CurrentFITS.HeightPx + " px, RA " + CurrentFITS.RA + ", Dec " + CurrentFITS.Dec;
                    // Import needs an image, since catalogue stars are placed on it from their RA
                    // and Dec.
                    btnImportCat.Enabled = true;
                    UpdateAutoCal();
                    Cursor.Current = Cursors.Default;
                    }
                }

            private void btnLoadCoo_Click(object sender, EventArgs e)
                {
                dlgOpen.Filter = "Coordinate files (*.txt;*.coo)|*.txt;*.coo|All files (*.*)|*.*";
                dlgOpen.FileName = "";

                if (dlgOpen.ShowDialog() == DialogResult.OK)
                    {
                    List<CStar> lstStars = new List<CStar>();
                    foreach (string sLine in File.ReadAllLines(dlgOpen.FileName))
                        {
                        // One star a line, "X Y magnitude error"; blank lines and lines starting
                        // with # are skipped. Stars are numbered 1, 2, ... in file order.
                        if (sLine.Trim() == "" || sLine.TrimStart().StartsWith("#"))
                            continue;
                        // Runs of spaces or tabs count as one; a line with fewer than four fields
                        // throws.
                        string[] sFields = sLine.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        CStar.CMagnitude[] mag = { new CStar.CMagnitude("Instrumental", double.Parse(sFields[2]), double.Parse(sFields[3])) };
                        lstStars.Add(new CStar(double.Parse(sFields[0]), double.Parse(sFields[1]), mag, (lstStars.Count + 1).ToString()));
                        }
                    // Each star has one magnitude, so the count given is 1.
                    CooList = new CStarList(lstStars, Path.GetFileName(dlgOpen.FileName), 1);
                    // The old target belonged to the previous list; Invalidate clears its marker.
                    Target = null;
                    pnlImage.Invalidate();
                    lblCoo.Text = CooList.Name + ": " + CooList.Data.Count + " stars";
                    lblTarget.Text = "Click on the image to choose the target";
                    UpdateAutoCal();
                    }
                }

            private void btnImportCat_Click(object sender, EventArgs e)
                {
                // Shown without waiting; ShowCatalogue runs when CatList is later set.
                new CfrmLoadCat().Show();
                }

            /// <summary>
            /// Shows the imported catalogue and lists its magnitude names; the one picked gives
            /// the magnitude index used by the calibration.
            /// </summary>
            void ShowCatalogue()
                {
                lblCat.Text = CatList.Name + ": " + CatList.Data.Count + " stars";
                cboMag.Items.Clear();
                // Names come from the first star alone. An import gives every star the same
                // magnitudes in the same order, so the combo index is the index into each star's
                // M.
                foreach (CStar.CMagnitude m in CatList.Data[0].M)
                    cboMag.Items.Add(m.MagName);
                cboMag.SelectedIndex = 0;
                UpdateAutoCal();
                }

            /// <summary>
            /// Picks the frame star nearest the click as the target.
            /// </summary>
            private void pnlImage_MouseClick(object sender, MouseEventArgs e)
                {
                if (CurrentFITS == null || CooList == null)
                    return;

                // Panel to image pixels as CPlots.PlotStars maps them, y counted up from the bottom.
                CStar click = new CStar(e.X * (double)CurrentFITS.DisplayWidth / pnlImage.DisplayRectangle.Width,
                    (pnlImage.DisplayRectangle.Height - e.Y) * (double)CurrentFITS.DisplayHeight / pnlImage.DisplayRectangle.Height, null);
                // With a 400 x 400 panel and DisplayWidth and DisplayHeight of 2000, a click at
                // (100, 100) maps to (500, 1500). OrderBy then First takes the nearest star; an
                // empty coordinate list throws.
                Target = CooList.Data.OrderBy(s => Utils.StarDistance(s, click)).First();
                pnlImage.Invalidate();

                Utils.XY_ToRA_Dec(Target.X, Target.Y, out double dRA, out double dDec);
                // M[0] is the single instrumental magnitude from the coordinate file.
                lblTarget.Text = "Target star " + Target.ID + ", m = " + Target.M[0].MagValue.ToString("F2") + "\nRA " + Utils.Sec_ArcSecToRA_Dec(dRA, false) + "  Dec " + Utils.Sec_ArcSecToRA_Dec(dDec, false);
                UpdateAutoCal();
                }

            private void pnlImage_Paint(object sender, PaintEventArgs e)
                {
                if (Target != null && CurrentFITS != null)
                    CPlots.MarkTarget(pnlImage, e.Graphics, new Point((int)Target.X, (int)Target.Y));
                }

            private void btnAutoCal_Click(object sender, EventArgs e)
                {
                // The combo index picks the catalogue magnitude in each star's M.
                CfrmResults frmResults = new CfrmResults(Target, cboMag.SelectedIndex, CooList, CatList, CurrentFITS, dlgSave);
                // A run that could not match disposes its window.
                if (!frmResults.IsDisposed)
                    frmResults.Show();
                }

            void UpdateAutoCal()
                {
                // Calibration needs all four: image, frame stars, catalogue and target.
                btnAutoCal.Enabled = CurrentFITS != null && CooList != null && CatList != null && Target != null;
                }
        }
}
