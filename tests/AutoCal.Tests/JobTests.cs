/*
 * Drives the program's windows end to end: each test loads sample files, clicks buttons and then
 * reads labels, bitmaps and static fields back. Several results are read from static fields
 * (CfrmMain.CurrentFITS, CfrmMain.CatList, CfrmResults.MatchedStars, CfrmResults.Target,
 * CfrmResults.frmEdit), so what a test sees depends on the steps it took before. Picture checks
 * either read a bitmap the program holds or copy a panel from the screen with Screen, then count
 * exact colours with CountColour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AutoCal;
using Xunit;

namespace AutoCal.Tests
{
    /// <summary>
    /// One test a job, through the program's windows.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// The timer is started before Main is invoked and checks every 50 ms for a visible
        /// CfrmMain; bShown is asserted only after Invoke returns.
        /// </summary>
        [Fact]
        public void ProgramStartsWithTheMainWindow()
        {
            Ui.Run(() =>
            {
                bool bShown = false;
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // Only a visible form counts, so a CfrmMain that is open but not yet shown is
                    // ignored until a later tick.
                    CfrmMain frm = Application.OpenForms.OfType<CfrmMain>().FirstOrDefault(f => f.Visible);
                    if (frm == null) return;
                    // Stopping first keeps later ticks from closing the form again or setting the
                    // flag twice.
                    timer.Stop();
                    bShown = true;
                    frm.Close();
                };
                timer.Start();
                // Main is not public, so it is found with NonPublic | Static; both nulls are
                // needed because it is static and is called with no arguments.
                typeof(CfrmMain).Assembly.GetType("AutoCal.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Assert.True(bShown);
            });
        }

        [Fact]
        public void LoadFitsReadsHeaderAskedScaleAndShowsImage()
        {
            Ui.Run(() =>
            {
                CfrmMain frm = Ui.LoadFits();
                CFits fits = CfrmMain.CurrentFITS;
                Assert.Equal(128, fits.WidthPx);
                Assert.Equal(128, fits.HeightPx);
                Assert.Equal("10:00:00", fits.RA);
                Assert.Equal("+20:00:00", fits.Dec);
                Assert.Equal(1.5, fits.PlateScale);
                Assert.Equal(128, fits.Bmp.Width);
                Assert.NotNull(Ui.Find<Panel>(frm, "pnlImage").BackgroundImage);
                Assert.True(Ui.Find<Button>(frm, "btnImportCat").Enabled);

                // A 40 x 20 image whose rows climb to 975: the grey levels rise with no wrap past
                // 255, and the display is as wide as the image.
                string sPath = Path.Combine(Path.GetTempPath(), "autocal-ramp.fits");
                // Eight cards of 80 characters make 640 bytes, padded to one 2880-byte block;
                // BITPIX -32 makes each pixel a 4-byte float.
                List<byte> bytes = Encoding.ASCII.GetBytes(string.Concat(new[] { "SIMPLE  = T", "BITPIX  = -32", "NAXIS   = 2", "NAXIS1  = 40",
                    "NAXIS2  = 20", "RA      = '10:00:00'", "DEC     = '+20:00:00'", "END" }.Select(c => c.PadRight(80))).PadRight(2880)).ToList();
                // 800 = 40 x 20 values, and value i is 25 * (i % 40), so every row runs 0, 25,
                // ..., 975 from left to right; the bytes are reversed to give big-endian order
                // from the little-endian output of BitConverter.
                for (int i = 0; i < 800; i++)
                    bytes.AddRange(Enumerable.Reverse(BitConverter.GetBytes(25f * (i % 40))));
                // The data is 800 * 4 = 3200 bytes, so the file is 6080 bytes; 6080 % 2880 = 320,
                // so 2560 zero bytes bring it to three whole blocks.
                File.WriteAllBytes(sPath, bytes.Concat(new byte[2880 - bytes.Count % 2880]).ToArray());
                Ui.Answer("Open", sPath);
                Ui.Answer("Plate Scale", "1.5");
                Ui.Click(frm, "btnLoadFits");
                Assert.Equal(new[] { 40, 20 }, new[] { CfrmMain.CurrentFITS.DisplayWidth, CfrmMain.CurrentFITS.DisplayHeight });
                // All rows are the same, so row 5 stands for every row; the red channel is read as
                // the grey level.
                int[] grey = Enumerable.Range(0, 40).Select(x => (int)CfrmMain.CurrentFITS.Bmp.GetPixel(x, 5).R).ToArray();
                // The levels must be non-decreasing across the row: a level that wrapped past 255
                // would fall back toward 0 and break the order.
                Assert.Equal(grey.OrderBy(g => g), grey);
                // The brightest column (975) must map to full white.
                Assert.Equal(255, grey[39]);
            });
        }

        [Fact]
        public void LoadCoordinatesNumbersTheFrameStars()
        {
            Ui.Run(() =>
            {
                // A bare CfrmMain is shown and no FITS file is loaded, so the coordinate list is
                // read on its own.
                CfrmMain frm = new CfrmMain();
                frm.Show();
                Ui.LoadCoordinates(frm);
                CStarList coo = (CStarList)Ui.Get(frm, "CooList");
                Assert.Equal(60, coo.Data.Count);
                // Index 1 holds the star with ID "2", so IDs count from 1 in list order.
                CStar s = coo.Data[1];
                Assert.Equal("2", s.ID);
                // Equality on doubles is exact, so X, Y, magnitude and error must be read back
                // without rounding.
                Assert.Equal(new[] { 68.306, 47.883, -11.652, 0.030 }, new[] { s.X, s.Y, s.M[0].MagValue, s.M[0].MagError });
                Assert.Equal("frame.coo: 60 stars", Ui.Find<Label>(frm, "lblCoo").Text);
            });
        }

        [Fact]
        public void ImportedCataloguePlacesStarsFromRaDecWithNamedMagnitudes()
        {
            Ui.Run(() =>
            {
                CfrmMain frm = Ui.LoadFits();
                Ui.ImportCatalogue(frm, "few.txt", 3, "ID", "RA", "Dec", "Magnitude V", "Error V", "Magnitude B");
                CStarList cat = CfrmMain.CatList;
                Assert.Equal("few.txt", cat.Name);
                // The two magnitudes are V and B; there is no error column for B, so its error is
                // 0.0 below.
                Assert.Equal(2, cat.NumOfMags);
                Assert.Equal(new[] { "1", "7", "9" }, cat.Data.Select(s => s.ID));
                // 1 s of RA at Dec +20 is 15 cos(20°) arcsec, 9.40 px at 1.5 arcsec/px.
                Assert.Equal(new[] { 64, 73.397, 54.604 }, cat.Data.Select(s => Math.Round(s.X, 3)));
                // Star 1 sits at (64, 64), the middle of the 128-pixel frame; a Y of 104 is 40 px,
                // or 60 arcsec at 1.5 arcsec/px, from it.
                Assert.Equal(new[] { 64, 64, 104.0 }, cat.Data.Select(s => Math.Round(s.Y, 3)));
                CStar.CMagnitude[] m = cat.Data[1].M;
                Assert.Equal(new object[] { "V", 14.25, 0.05, "B", 14.90, 0.0 }, new object[] { m[0].MagName, m[0].MagValue, m[0].MagError, m[1].MagName, m[1].MagValue, m[1].MagError });
                // The combo box lists the magnitude names in column order.
                Assert.Equal(new[] { "V", "B" }, Ui.Find<ComboBox>(frm, "cboMag").Items.Cast<string>());
            });
        }

        [Fact]
        public void ClickPicksNearestFrameStarAsTarget()
        {
            Ui.Run(() =>
            {
                CfrmMain frm = Ui.LoadFits();
                Ui.LoadCoordinates(frm);
                // The click at (70, 45) is 3.34 px from star 2 at (68.306, 47.883), i.e.
                // sqrt(1.694² + 2.883²).
                Ui.ClickImage(frm, 70, 45);
                CStar target = (CStar)Ui.Get(frm, "Target");
                Assert.Equal("2", target.ID);
                // Star 2 at (68.306, 47.883) lies 4.306 px east and 16.117 px south of the centre.
                Assert.Equal("Target star 2, m = -11.65\nRA 10:00:00.5  Dec 19:59:35.8", Ui.Find<Label>(frm, "lblTarget").Text);
            });
        }

        [Theory]
        [InlineData("catalogue.csv", "not flipped")]
        [InlineData("mirrored.csv", "flipped")]
        public void AutoCalibrationMatchesAllStarsAndCalibratesTarget(string _sCatalogue, string _sFlip)
        {
            Ui.Run(() =>
            {
                CfrmResults frm = Ui.Calibrate(_sCatalogue);
                string sInfo = Ui.Find<RichTextBox>(frm, "rtbInfo").Text;
                Assert.Contains("* Lists are " + _sFlip + " relative to one another", sInfo);
                Assert.Equal(2, sInfo.Split('\n').Count(l => l == "  60 matches found"));
                // All 60 frame stars end up matched.
                Assert.Equal(60, CfrmResults.MatchedStars);
                // The catalogue was made as V = 1.02 m + 25.1; star 1 has m = -8.094.
                string[] s = Ui.Find<Label>(frm, "lblTargetM").Text.Split(new[] { " ± " }, StringSplitOptions.None);
                // With m = -8.094, 1.02 * -8.094 + 25.1 = 16.844, which lies inside this range.
                Assert.InRange(double.Parse(s[0]), 16.82, 16.87);
                Assert.InRange(double.Parse(s[1]), 0, 0.02);
            });
        }

        [Fact]
        public void AutoCalibrationThatCannotMatchStopsWithAMessage()
        {
            Ui.Run(() =>
            {
                // Two catalogue stars, fewer than the 25 that the lists are trimmed to: no triangle,
                // so no match and no vote.
                string sPath = Path.Combine(Path.GetTempPath(), "autocal-nomatch.txt");
                // Take(3) keeps the file's first line and two star rows.
                File.WriteAllLines(sPath, File.ReadAllLines(Ui.Data("few.txt")).Take(3));
                CfrmMain frm = Ui.LoadFits();
                Ui.LoadCoordinates(frm);
                Ui.ImportCatalogue(frm, sPath, 3, "ID", "RA", "Dec", "Magnitude V", "Error V", "Magnitude B");
                Ui.ClickImage(frm, 42.860, 22.102);
                Ui.Answer("ERROR", null, "OK");
                Ui.Click(frm, "btnAutoCal");
                // No results window may be open after the failure.
                Assert.Empty(Application.OpenForms.OfType<CfrmResults>());
            });
        }

        /// <summary>
        /// Counts pixels whose ARGB value equals the colour exactly, alpha included, so a blended
        /// edge pixel is not counted.
        /// </summary>
        static int CountColour(Bitmap _bmp, Color _c)
        {
            int n = 0;
            for (int x = 0; x < _bmp.Width; x++)
                for (int y = 0; y < _bmp.Height; y++)
                    if (_bmp.GetPixel(x, y).ToArgb() == _c.ToArgb()) n++;
            return n;
        }

        /// <summary>
        /// DoEvents lets pending paints reach the screen before the copy; CopyFromScreen takes
        /// whatever is visible there, so a window on top of the control would appear in the shot.
        /// </summary>
        static Bitmap Screen(Control _c)
        {
            Application.DoEvents();
            Bitmap bmp = new Bitmap(_c.Width, _c.Height);
            using (Graphics g = Graphics.FromImage(bmp))
                g.CopyFromScreen(_c.PointToScreen(Point.Empty), Point.Empty, _c.Size);
            return bmp;
        }

        [Fact]
        public void ReplotDrawsTheChosenStageLists()
        {
            Ui.Run(() =>
            {
                CfrmResults frm = Ui.Calibrate("catalogue.csv");
                Ui.Find<CheckBox>(frm, "chkCat11").Checked = false;
                Ui.Click(frm, "btnReplot");
                // With chkCat11 cleared, not one red pixel is left, while more than 100 yellow
                // ones stay; the 100-pixel bar is meant to reach well past stray pixels.
                Assert.Equal(0, CountColour(Screen(frm.pnlImage), Color.Red));
                Assert.True(CountColour(Screen(frm.pnlImage), Color.Yellow) > 100);

                Ui.Find<CheckBox>(frm, "chkCoo6").Checked = false;
                Ui.Find<CheckBox>(frm, "chkCat1").Checked = true;
                Ui.Click(frm, "btnReplot");
                Assert.True(CountColour(Screen(frm.pnlImage), Color.Red) > 100);
                Assert.Equal(0, CountColour(Screen(frm.pnlImage), Color.Yellow));

                // The image fills the panel as the lists are mapped onto it: frame star 3, at
                // (8.499, 56.037), shows bright where its marker goes.
                Ui.Find<CheckBox>(frm, "chkCat1").Checked = false;
                Ui.Click(frm, "btnReplot");
                Bitmap shot = Screen(frm.pnlImage);
                // The 128-pixel image is stretched across the panel and y is counted up from the
                // bottom; on a 512 x 512 panel the star lands at (33, 287).
                Assert.True(shot.GetPixel((int)(8.499 * shot.Width / 128), (int)(shot.Height - 56.037 * shot.Height / 128)).R > 100);
            });
        }

        [Fact]
        public void SaveSummaryWritesTheSummaryText()
        {
            Ui.Run(() =>
            {
                CfrmResults frm = Ui.Calibrate("catalogue.csv");
                string sPath = Path.Combine(Path.GetTempPath(), "autocal-summary.txt");
                File.Delete(sPath);
                Ui.Answer("Save As", sPath);
                Ui.Click(frm, "btnSaveSummary");
                Assert.Equal(Ui.Find<RichTextBox>(frm, "rtbInfo").Text, File.ReadAllText(sPath));
            });
        }

        [Fact]
        public void SaveImageWritesThePanelAsShown()
        {
            Ui.Run(() =>
            {
                CfrmResults frm = Ui.Calibrate("catalogue.csv");
                Ui.Click(frm, "btnReplot");
                string sPath = Path.Combine(Path.GetTempPath(), "autocal-overlay.bmp");
                File.Delete(sPath);
                Ui.Answer("Save As", sPath);
                Ui.Click(frm, "btnSaveFits");
                using (Bitmap bmp = new Bitmap(sPath))
                {
                    // The saved picture has the size of the panel, not of the 128-pixel image.
                    Assert.Equal(frm.pnlImage.Size, bmp.Size);
                    Assert.True(CountColour(bmp, Color.Red) > 100);
                }
            });
        }

        /// <summary>
        /// Calls the protected OnMouseDown and OnMouseUp through reflection, so the graph handles a
        /// press at _from and a release at _to with no real mouse; equal points make a single
        /// click.
        /// </summary>
        static void Drag(LinearGraph _graph, Point _from, Point _to)
        {
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_graph, new object[] { new MouseEventArgs(MouseButtons.Left, 1, _from.X, _from.Y, 0) });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_graph, new object[] { new MouseEventArgs(MouseButtons.Left, 1, _to.X, _to.Y, 0) });
        }

        [Fact]
        public void RevisingTheFitByClickAndOutlierRemovalChangesTheLabels()
        {
            Ui.Run(() =>
            {
                // Pairs on y = x + 25, with one outlier 0.8 mag off at x = -9.
                List<CGraphData> data = Enumerable.Range(-12, 7).Select(x => new CGraphData(x, x + 25, 1, true, true)).ToList();
                // The line gives 16 at x = -9, so this pair lies 0.8 above it.
                data.Add(new CGraphData(-9, 16.8, 1, true, true));
                // An instrumental magnitude of -9 on y = x + 25 gives the 16.00 that is expected
                // once the outlier is gone.
                CfrmResults.Target = new CStar(0, 0, new[] { new CStar.CMagnitude("Instrumental", -9, 0.01) });
                // The first pass deselects the outlier by clicking it, the second by sigma
                // removal; both passes share data, so the selection is reset at the top of each
                // pass.
                foreach (bool bClick in new[] { true, false })
                {
                    data.ForEach(p => p.Selected = true);
                    CfrmRevisePlot frm = CfrmResults.frmEdit = new CfrmRevisePlot(data, 0.1, 0.2, 16.2, 0.3);
                    frm.Show();
                    Assert.Equal("µ=0.10, σ=0.20", Ui.Find<Label>(frm, "lblMuSigmaOriginal").Text);
                    Assert.Equal("16.20 ± 0.30", Ui.Find<Label>(frm, "lblTargetMOriginal").Text);
                    // While the outlier is still selected it pulls the fit away from the exact
                    // line.
                    Assert.NotEqual("y = 1.00x + 25.00  (R² = 1.00)", Ui.Find<Label>(frm, "lblFit").Text);

                    LinearGraph graph = Ui.Find<LinearGraph>(frm, "ctrGraph");
                    if (bClick)
                    {
                        // The graph is mirrored: x = -12..-6 runs right to left, y = 13..19 top to bottom.
                        Point p = new Point((int)(graph.Width - 20 - 3 * (graph.Width - 70) / 6.0), (int)(60 + 3.8 * (graph.Height - 110) / 6.0));
                        Drag(graph, p, p);
                    }
                    else
                        Ui.Click(frm, "btnRemoveSigma");

                    // Index 7 is the outlier, added after the seven pairs on the line.
                    Assert.False(data[7].Selected);
                    Assert.Equal(7, data.Count(d => d.Selected));
                    Assert.Equal("y = 1.00x + 25.00  (R² = 1.00)", Ui.Find<Label>(frm, "lblFit").Text);
                    // The seven pairs left lie exactly on the line, so their residuals have zero
                    // mean and zero spread.
                    Assert.Equal("µ=0.00, σ=0.00", Ui.Find<Label>(frm, "lblMuSigma").Text);
                    Assert.Equal("16.00 ± 0.00", Ui.Find<Label>(frm, "lblTargetM").Text);
                    // Disposed so that the next pass builds and shows a form of its own.
                    frm.Dispose();
                }

                // A drag over the whole graph, scaled to the selected pairs, leaves none selected:
                // no fit, no line, no error, and the plotted pairs give the scale.
                data.ForEach(p => p.Selected = true);
                CfrmRevisePlot frmNone = CfrmResults.frmEdit = new CfrmRevisePlot(data, 0.1, 0.2, 16.2, 0.3);
                frmNone.Show();
                CheckBox chkScale = Ui.Find<CheckBox>(frmNone, "chkScaleSelected");
                chkScale.Checked = true;
                LinearGraph graphNone = Ui.Find<LinearGraph>(frmNone, "ctrGraph");
                // The drag runs from (1, 1) to the opposite corner, so the box covers the whole
                // graph.
                Drag(graphNone, new Point(1, 1), new Point(graphNone.Width - 1, graphNone.Height - 1));
                chkScale.Checked = false;
                Assert.Equal(0, data.Count(d => d.Selected));
                // With nothing selected the magnitude and error are NaN, and F2 formatting prints
                // them as NaN.
                Assert.Equal("NaN ± NaN", Ui.Find<Label>(frmNone, "lblTargetM").Text);
                // Cleared so that the static field no longer holds this form once the test ends.
                CfrmResults.frmEdit = null;
            });
        }

        [Fact]
        public void ExitAsksThenEndsTheProgram()
        {
            Ui.Run(() =>
            {
                CfrmResults frm = Ui.Calibrate("catalogue.csv");
                // Answering No must leave the results window open; answering Yes must close every
                // form.
                Ui.Answer("Exit", null, "No");
                Ui.Click(frm, "btnExit");
                Assert.False(frm.IsDisposed);
                Ui.Answer("Exit", null, "Yes");
                Ui.Click(frm, "btnExit");
                Assert.Empty(Application.OpenForms);
            });
        }
    }
}
