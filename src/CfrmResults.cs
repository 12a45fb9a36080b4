using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AutoCal
{
	public partial class CfrmResults : Form
	{
		public static CStar Target;
		
		private int iMagIndex;
		private CStarList CooList, CatList;
		private List<CStar> CooList1, CatList1;
		private List<CStar> CooList2, CatList2;
		private List<CStar> CooList3, CatList3;
		private List<CStar> CooList4, CatList4;
		private List<CStar> CatList5, CatList6, CatList7, CatList8;
		private List<CStar> CooList9, CatList9;
		private List<CStar> CatList10;
		private List<CStar> CooList11, CatList11;
		public static CFits CurrentFITS;
		
		private SaveFileDialog dlgSave;
		
		public static Bitmap bmpSave;
		
		private List<CGraphData> GrphData; // To pass between form and control
		public static CfrmRevisePlot frmEdit; // To be available for closing
		
		public static int PossibleMatches { get; set; }
		public static int MatchedStars { get; set; }
		
		public CfrmResults(CStar _Target, int _iMagIndex, CStarList _CooList, CStarList _CatList, CFits _CurrentFITS, SaveFileDialog _dlgSave)
		{
			InitializeComponent();
			
			// Sizes the form to fit all designer-placed controls.
			this.Size = this.PreferredSize; // Ensures that all controls are visible
			
			// Initial setup
			Target = _Target;
			iMagIndex = _iMagIndex;
			CooList = _CooList;
			CatList = _CatList;
			CurrentFITS = _CurrentFITS;
			dlgSave = _dlgSave;
			
			// Sized to match the panel that shows the image.
			bmpSave = new Bitmap(pnlImage.Width, pnlImage.Height);
			
			// The image is drawn before AutoCal so the panel already shows it while matching runs.
			CFits.DisplayFits(CurrentFITS.Data, pnlImage);
			
			AutoCal();
		}
		
		/// <summary>
		/// Runs the whole matching and calibration in order: trim, match triangles on the bright
		/// subsets, fit a provisional transform, match the full lists, refit, then fit magnitudes.
		/// Each stage reads the lists the one before it left.
		/// </summary>
		public void AutoCal()
		{
			// ======= D E C L A R E ==========
			
			// Indexing
			int n;
			
			// List for information
			string sInfo;
			
			// Statistics
			double Mu, Sigma;
			
			// Output
			CStarList Output;
			
			// Trimmmed star lists
			CStarList TrimmedCoo, TrimmedCat;
			
			// Triangle match output
			List<CTriMatch> Matches;
			List<CVote> Votes;
			
			// Flip
			bool bFlip;
			
			// Provisional least squares vector
			double[] ProvisionalLeastSqs;
			
			// Transformed trimmed catalogue
			List<CStar> TransformedTrimmedCat;
			
			// Transformed catalogue
			List<CStar> TransformedCat;
			
			// Least squares vector
			double[] LeastSqs;
			
			// Flipped for full list match
			double MaxMin;
			
			// Individual matched lists for leastsqs
			List<CStar> Cat = new List<CStar>();
			
			// Matches
			List<int[]> Matches_I_Hope;
			
			// Matched lists without storing in class
			List<CStar> Coo_Matched = new List<CStar>(), Cat_Matched = new List<CStar>();
			
			
			Cursor.Current = Cursors.WaitCursor;
			
			// ========= I N I T I A L I S E ===========
			
			// 
			// Step 1: Generate TrimmedCoo and TrimmedCat from raw data
			// 
			
			sInfo = "";
			sInfo += "===========================\n";
			sInfo += "Auto-Calibration Commencing\n";
			sInfo += "===========================\n\n";
			
			sInfo += "------------------------------------------------------\n";
			sInfo += "Step 1 : Generating trimmed lists for initial matching\n";
			sInfo += "------------------------------------------------------\n\n";
			
			sInfo += "* Gathering information of start lists\n";
			
			Utils.AveStDevMag(CooList.Data, 0, out Mu, out Sigma);
			sInfo += "  Frame List: " + CooList.Data.Count + " stars\n";
			sInfo += "              Average Mag - " + Mu.ToString("F2") + "\n";
			sInfo += "              StDev of Mag - " + Sigma.ToString("F2") + "\n";
			
			Utils.AveStDevMag(CatList.Data, iMagIndex, out Mu, out Sigma);
			sInfo += "  Catalogue List: " + CatList.Data.Count + " stars\n";
			sInfo += "                  Average Mag - " + Mu.ToString("F2") + "\n";
			sInfo += "                  StDev of Mag - " + Sigma.ToString("F2") + "\n\n";
			
			// Each numbered list copies a stage's positions for the overlay check boxes, so later
			// in-place changes to X do not move stars already recorded.
			CooList1 = new List<CStar>();
			CatList1 = new List<CStar>();
			
			foreach (CStar s in CooList.Data) {
				CooList1.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			foreach (CStar s in CatList.Data) {
				CatList1.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			
			sInfo += "* Removing doubles\n";
			
			// Doubles are removed on a copy, and the result is wrapped in a new CStarList, so the
			// list passed in is not reassigned.
			Output = new CStarList(CooList.Data, CooList.Name, CooList.NumOfMags);
			CStarList.RemoveDoubles(ref Output);
			CooList = new CStarList(Output.Data, Output.Name, Output.NumOfMags);
			Output = new CStarList(CatList.Data, CatList.Name, CatList.NumOfMags);
			CStarList.RemoveDoubles(ref Output);
			CatList = new CStarList(Output.Data, Output.Name, Output.NumOfMags);
			
			List<CStar> FlippedCat = new List<CStar>();
			foreach (CStar s in CatList.Data) {
				FlippedCat.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			
			// These copies are sorted the same way CatList.Data is below. The step-3 flip
			// depends on that shared order.
			FlippedCat.Sort((i, j) => i.M[iMagIndex].MagValue.CompareTo(j.M[iMagIndex].MagValue));
			
			Utils.AveStDevMag(CooList.Data, 0, out Mu, out Sigma);
			sInfo += "  Frame List: " + CooList.Data.Count + " stars\n";
			sInfo += "              Average Mag - " + Mu.ToString("F2") + "\n";
			sInfo += "              StDev of Mag - " + Sigma.ToString("F2") + "\n";
			
			Utils.AveStDevMag(CatList.Data, iMagIndex, out Mu, out Sigma);
			sInfo += "  Catalogue List: " + CatList.Data.Count + " stars\n";
			sInfo += "                  Average Mag - " + Mu.ToString("F2") + "\n";
			sInfo += "                  StDev of Mag - " + Sigma.ToString("F2") + "\n\n";
			
			CooList2 = new List<CStar>();
			CatList2 = new List<CStar>();
			
			foreach (CStar s in CooList.Data) {
				CooList2.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			foreach (CStar s in CatList.Data) {
				CatList2.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			
			// This is counted after doubles are removed, as the smaller of the two list sizes.
			PossibleMatches = Math.Min(CooList2.Count, CatList2.Count);
			
			sInfo += "* Sorting lists from bright to faint\n\n";
			// Sorting bright to faint before trimming means the trimmed lists keep only the
			// brightest stars. Frame stars use magnitude 0 and catalogue stars use iMagIndex.
			CooList.Data.Sort(((i, j) => i.M[0].MagValue.CompareTo(j.M[0].MagValue)));
			CatList.Data.Sort(((i, j) => i.M[iMagIndex].MagValue.CompareTo(j.M[iMagIndex].MagValue)));
			
			sInfo += "* Trimming lists\n";
			// A list with fewer stars than Globals.TrimCoo (Globals.TrimCat for the catalogue) is
			// kept whole.
			TrimmedCoo = new CStarList(CooList.Data.GetRange(0, Math.Min(Globals.TrimCoo, CooList.Data.Count)), "TrimmedCoo", 1);
			// The trimmed frame list keeps one magnitude slot, while the catalogue keeps all of
			// its magnitudes.
			TrimmedCat = new CStarList(CatList.Data.GetRange(0, Math.Min(Globals.TrimCat, CatList.Data.Count)), "TrimmedCat", CatList.NumOfMags);
			
			Utils.AveStDevMag(TrimmedCoo.Data, 0, out Mu, out Sigma);
			sInfo += "  Frame List: " + TrimmedCoo.Data.Count + " stars\n";
			sInfo += "              Average Mag - " + Mu.ToString("F2") + "\n";
			sInfo += "              StDev of Mag - " + Sigma.ToString("F2") + "\n";
			
			Utils.AveStDevMag(TrimmedCat.Data, iMagIndex, out Mu, out Sigma);
			sInfo += "  Catalogue List: " + TrimmedCat.Data.Count + " stars\n";
			sInfo += "                  Average Mag - " + Mu.ToString("F2") + "\n";
			sInfo += "                  StDev of Mag - " + Sigma.ToString("F2") + "\n\n";
			
			CooList3 = new List<CStar>();
			CatList3 = new List<CStar>();
			
			foreach (CStar s in TrimmedCoo.Data) {
				CooList3.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			foreach (CStar s in TrimmedCat.Data) {
				CatList3.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			
			//
			// Step 2: Perform original trimmed match
			//
			
			sInfo += "------------------------------------------------------\n";
			sInfo += "Step 2 : Performing original matching on trimmed lists\n";
			sInfo += "------------------------------------------------------\n\n";
			
			sInfo += "* Generating triangles with suitable ratios\n";
			TrimmedCoo.Triangles = CTriangle.GenerateTriangles(TrimmedCoo.Data);
			TrimmedCat.Triangles = CTriangle.GenerateTriangles(TrimmedCat.Data);
			
			sInfo += "  Number of triangles: Frame " + TrimmedCoo.Triangles.Count + " Catalogue " + TrimmedCat.Triangles.Count + "\n\n";
			
			sInfo += "* Searching for matching triangles\n";
			Matches = CTriMatch.MatchTriangles(TrimmedCoo.Triangles, TrimmedCat.Triangles); // List of triangle match data
			sInfo += "  " + Matches.Count + " matching triangles found\n\n";
			
			sInfo += "* Removing false triangle matches\n";
			CTriMatch.ReduceFalseMatches(ref Matches);
			sInfo += "  " + Matches.Count + " matcing triangles remaining\n\n";
			
			sInfo += "* Voting for matching stars\n";
			Votes = CVote.VoteForMatches(Matches); // List of votes for each matching star
			sInfo += "  " + Votes.Count + " matches voted for\n";
			// With no votes, both show 0.
			sInfo += "  maximum votes: " + Votes.Select(i => i.NumVotes).DefaultIfEmpty().Max() + " minimum votes: " + Votes.Select(i => i.NumVotes).DefaultIfEmpty().Min() + "\n\n";
			
			sInfo += "* Discarding spurious matches\n";
			// On failure the method returns here and the form is disposed, so the main window does
			// not show it; every list from CooList4 and CatList4 onward stays unassigned.
			if (!CVote.TryTrimVotes(ref Votes)) {
				MessageBox.Show("Could not match coordinate file to catalogue query. Process terminated.",
				                "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Dispose();
				return;
			}
			sInfo += "  " + Votes.Count + " matches remaining\n";
			sInfo += "  minimum votes: " + Votes.Min(i => i.NumVotes) + "\n\n";
			
			// Whether the lists are mirrored is decided from the first remaining triangle match
			// only. Sense 's' means not flipped.
			bFlip = Matches[0].Sense != 's';
			if (bFlip) {
				sInfo += "* Lists are flipped relative to one another\n\n";
			} else {
				sInfo += "* Lists are not flipped relative to one another\n\n";
			}
			
			sInfo += "* Generating lists of matched stars from the trimmed lists\n";
			List<CStar> MatchedStars1 = new List<CStar>();
			List<CStar> MatchedStars2 = new List<CStar>();
			foreach (CVote Vote in Votes) { // For each match, add the corresponding star to each list
				MatchedStars1.Add(Vote.Star1);
				MatchedStars2.Add(Vote.Star2);
			}
			
			sInfo += "  " + MatchedStars1.Count + " stars contained in each list\n\n";
			
			CooList4 = new List<CStar>();
			CatList4 = new List<CStar>();
			
			foreach (CStar s in MatchedStars1) {
				CooList4.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			foreach (CStar s in MatchedStars2) {
				CatList4.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			
			if (bFlip) {
				// This mirror uses the frame list's X range, while the full-list flip in step 3 uses
				// the catalogue's range.
				double tMaxMin = CooList.Data.Max(i => i.X) + CooList.Data.Min(i => i.X);
				
				foreach (CStar s in MatchedStars2) {
					// This changes X on the stars the votes refer to, not on copies. CatList4 was
					// copied just before, so it keeps the unflipped positions.
					s.X = tMaxMin - s.X;
				}
				
				sInfo += "* Flipping the catalogue stars in the x direction\n\n";
				
				CatList5 = new List<CStar>();
				foreach (CStar s in MatchedStars2) {
					CatList5.Add(new CStar(s.X, s.Y, s.M, s.ID));
				}
			}
			
			sInfo += "* Calculating the provisional Least Squares transformation\n";
			ProvisionalLeastSqs = Utils.LeastSquares(MatchedStars1, MatchedStars2); // Frame and catalogue
			
			// Items 2 and 3 of the result act as a·cos and a·sin of the scaled rotation. For
			// example, 0.8 and 0.6 give magnification 1.000 and rotation 36.870°; Atan2 gives the
			// full -180° to +180°.
			sInfo += "  Magnification: " + (Math.Sqrt(ProvisionalLeastSqs[2] * ProvisionalLeastSqs[2] + ProvisionalLeastSqs[3] * ProvisionalLeastSqs[3])).ToString("F3") + "\n";
			sInfo += "  Rotation: " + (Math.Atan2(ProvisionalLeastSqs[3], ProvisionalLeastSqs[2]) * 180 / Math.PI).ToString("F3") + "°\n\n";
			
			sInfo += "* Transforming trimmed catalogue list to frame coordinate system\n\n";
			
			TransformedTrimmedCat = Utils.Transform(MatchedStars2, ProvisionalLeastSqs);
			
			CatList6 = new List<CStar>();
			foreach (CStar s in TransformedTrimmedCat) {
				CatList6.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			
			//
			// Step 3: Complete lists matching
			//
			
			sInfo += "---------------------------\n";
			sInfo += "Step 3 : Full list matching\n";
			sInfo += "---------------------------\n\n";
			
			
			// Unflipped lists take the provisional transform of step 2; flipped ones are refitted
			// below.
			LeastSqs = ProvisionalLeastSqs;
			if (bFlip) {
				// Adding max and min X and subtracting each X mirrors the list inside its own
				// range. For example, with min 10 and max 500, MaxMin is 510, so x = 10 becomes
				// 500 and x = 500 becomes 10.
				MaxMin = CatList.Data.Max(i => i.X) + CatList.Data.Min(i => i.X);
				for (n = 0; n < CatList.Data.Count; n++) { // Flipped in reverse order to generate new sorted list
					// FlippedCat was copied and sorted by the same catalogue magnitude before any
					// flipping, so index n should name the same star in both lists. Reading X from
					// these pre-flip copies keeps stars already mirrored in step 2 from being
					// mirrored twice.
					CatList.Data[n].X = MaxMin - FlippedCat[n].X;
				}
				
				sInfo += "* Flipping Catalogue frame in x direction\n\n";
				rtbInfo.Text = sInfo;
				
				CatList7 = new List<CStar>();
				foreach (CStar s in CatList.Data) {
					CatList7.Add(new CStar(s.X, s.Y, s.M, s.ID));
				}
				
				foreach (CStar s in CatList4) { // For matching IDs in the flipped frame
					// Stars are found by ID in the flipped catalogue so the fit pairs each trimmed
					// match with its flipped position.
					Cat.Add(CatList7.Find(i => i.ID == s.ID));
				}
				LeastSqs = Utils.LeastSquares(CooList4, Cat);
			}
			
			sInfo += "* Transforming Catalogue starlist to frame coordinate system\n\n";
			rtbInfo.Text = sInfo;
			
			TransformedCat = Utils.Transform(CatList.Data, LeastSqs);
			
			CatList8 = new List<CStar>();
			foreach (CStar s in TransformedCat) {
				CatList8.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			
			sInfo += "* Finding matching stars using original transformation\n";
			rtbInfo.Text = sInfo;
			
			// Each entry is a pair of indices: [0] into CooList.Data (frame) and [1] into
			// TransformedCat. This is within Globals.MaxSeparation.
			Matches_I_Hope = Utils.MatchStars(CooList.Data, TransformedCat, Globals.MaxSeparation); // CooList stars, cat stars
			
			sInfo += "  " + Matches_I_Hope.Count + " matches found\n";
			
			// With no match within the limit, the run stops as it does when the votes fail.
			if (Matches_I_Hope.Count == 0) {
				MessageBox.Show("Could not match coordinate file to catalogue query. Process terminated.",
				                "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Dispose();
				return;
			}
			sInfo += "  Average matching distance: " + Matches_I_Hope.Average(i => Utils.StarDistance(CooList.Data[i[0]], TransformedCat[i[1]])).ToString("F2") + "\n\n";
			
			rtbInfo.Text = sInfo;
			
			sInfo += "* Selecting only  matched stars from each list\n\n";
			rtbInfo.Text = sInfo;
			
			Coo_Matched = new List<CStar>();
			Cat_Matched = new List<CStar>();
			
			foreach (int[] i in Matches_I_Hope) {
				// The least-squares call below receives them in frame-then-catalogue order.
				Coo_Matched.Add(CooList.Data[i[0]]); // We only need to store the matched objects
				Cat_Matched.Add(TransformedCat[i[1]]);
			}
			
			CooList9 = new List<CStar>();
			CatList9 = new List<CStar>();
			
			foreach (CStar s in Coo_Matched) {
				CooList9.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			foreach (CStar s in Cat_Matched) {
				CatList9.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			
			sInfo += "* Calculating new transformation based on matched stars\n";
			rtbInfo.Text = sInfo;
			
			LeastSqs = Utils.LeastSquares(Coo_Matched, Cat_Matched);  // Frame and catalogue
			
			sInfo += "  Magnification: " + (Math.Sqrt(LeastSqs[2] * LeastSqs[2] + LeastSqs[3] * LeastSqs[3])).ToString("F3") + "\n";
			sInfo += "  Rotation: " + (Math.Atan2(LeastSqs[3], LeastSqs[2]) * 180 / Math.PI).ToString("F3") + "°\n\n";
			
			rtbInfo.Text = sInfo;
			
			sInfo += "* Applying new transformation to whole catalogue list\n\n";
			rtbInfo.Text = sInfo;
			
			// The new transform is applied to the already transformed list, so the catalogue ends
			// up under both transformations in turn.
			TransformedCat = Utils.Transform(TransformedCat, LeastSqs);
			
			CatList10 = new List<CStar>();
			foreach (CStar s in TransformedCat) {
				CatList10.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			
			sInfo += "* Calculating matches based on transformed catalogue list\n";
			rtbInfo.Text = sInfo;
			
			Matches_I_Hope = Utils.MatchStars(CooList.Data, TransformedCat, Globals.MaxSeparation);
			sInfo += "  " + Matches_I_Hope.Count + " matches found\n";
			
			if (Matches_I_Hope.Count == 0) {
				MessageBox.Show("Could not match coordinate file to catalogue query. Process terminated.",
				                "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Dispose();
				return;
			}
			sInfo += "  Average matching distance: " + Matches_I_Hope.Average(i => Utils.StarDistance(CooList.Data[i[0]], TransformedCat[i[1]])).ToString("F2") + "\n\n";
			
			rtbInfo.Text = sInfo;
			
			//
			// Step 4: Calibrate lisst based on matched stars
			//
			
			sInfo += "-------------------------\n";
			sInfo += "Step 4 : Auto Calibration\n";
			sInfo += "-------------------------\n\n";
			rtbInfo.Text = sInfo;
			
			sInfo += "* Creating final star lists for auto calibration\n\n";
			rtbInfo.Text = sInfo;
			
			List<CStar> CooMatched = new List<CStar>();
			List<CStar> CatMatched = new List<CStar>();
			
			foreach (int[] i in Matches_I_Hope) {
				CooMatched.Add(new CStar(CooList.Data[i[0]].X, CooList.Data[i[0]].Y, CooList.Data[i[0]].M, CooList.Data[i[0]].ID));
				// I_Hope is CooList X TransformedCat
				CatMatched.Add(new CStar(TransformedCat[i[1]].X, TransformedCat[i[1]].Y, TransformedCat[i[1]].M, TransformedCat[i[1]].ID));
			}
			
			CooList11 = new List<CStar>();
			CatList11 = new List<CStar>();
			
			foreach (CStar s in CooMatched) {
				CooList11.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			foreach (CStar s in CatMatched) {
				CatList11.Add(new CStar(s.X, s.Y, s.M, s.ID));
			}
			
			GrphData = new List<CGraphData>();
			
			for (n = 0; n < CooMatched.Count; n++) { // Add each point to the graph
				// The weight is the inverse of the summed squared errors. For example, errors 0.1
				// and 0.2 give 1/(0.01+0.04) = 20. If both errors are zero, double division gives
				// positive infinity.
				GrphData.Add(new CGraphData(CooMatched[n].M[0].MagValue, CatMatched[n].M[iMagIndex].MagValue, 1 / (CooMatched[n].M[0].MagError * CooMatched[n].M[0].MagError + CatMatched[n].M[iMagIndex].MagError * CatMatched[n].M[iMagIndex].MagError), true, true));
			}
			
			MatchedStars = GrphData.Count;
			
			sInfo += "  " + GrphData.Count + " magnitude pairs\n\n";
			rtbInfo.Text = sInfo;
			
			sInfo += "* Calculating Auto Calibration Fit\n";
			rtbInfo.Text = sInfo;
			
			// The graph control computes slope, intercept, Mu, Sigma and Error once its points are
			// set. They are read after this.
			ctrGraph.DataPoints = GrphData; // Runs all the calculations for the graph
			ctrGraph.UpdatePlot();
			ctrGraph.Invalidate();
			
			
			sInfo += "  y = " + ctrGraph.Slope.ToString("F2") + "x ";
			// The sign is checked on the unformatted string so that the line reads "y = 1.02x -
			// 3.45" rather than "+ -3.45".
			if (ctrGraph.Intercept.ToString()[0] == '-') { // Begin with negative sign
				sInfo += "- " + ctrGraph.Intercept.ToString("F2").Substring(1) + "\n\n";
			} else {
				sInfo += "+ " + ctrGraph.Intercept.ToString("F2") + "\n\n";
			}
			rtbInfo.Text = sInfo;
			
			lblMuSigmaOriginal.Text = "µ=" + ctrGraph.Mu.ToString("F2") + ", σ=" + ctrGraph.Sigma.ToString("F2");
			// The target's frame magnitude is put through the fitted line. For example, slope
			// 1.02, frame magnitude -8.5 and intercept 25.1 give 16.43.
			lblTargetM.Text = (Target.M[0].MagValue * ctrGraph.Slope + ctrGraph.Intercept).ToString("F2") + " ± " + ctrGraph.Error.ToString("F2");
			
			// CatList5 and CatList7 are filled only when the lists are flipped, so their boxes are
			// usable only then.
			chkCat5.Enabled = chkCat7.Enabled = bFlip;
			
			Cursor.Current = Cursors.Default;
		}
		
		private void btnReplot_Click(object sender, EventArgs e)
		{
			// Clear the panel
			pnlImage = CPlots.ClearPanel(pnlImage, CurrentFITS.Bmp, this);
			// ClearPanel returns the panel, which then has to be placed back inside the image
			// group box.
			pnlImage.Parent = grpFitsImage; // Because for some reason we clear it and reset the parents.
			
			if (chkCoo1.Checked) {
				// Frame original
				CPlots.PlotStars(pnlImage, CooList1, Color.Yellow, '+');
			}
			if (chkCoo2.Checked) {
				// Frame doubles removed
				CPlots.PlotStars(pnlImage, CooList2, Color.Yellow, '+');
			}
			if (chkCoo3.Checked) {
				// Frame trimmed
				CPlots.PlotStars(pnlImage, CooList3, Color.Yellow, '+');
			}
			if (chkCoo4.Checked) {
				// Frame matching stars
				CPlots.PlotStars(pnlImage, CooList4, Color.Yellow, '+');
			}
			if (chkCoo5.Checked) {
				// Frame matching stars with transformation
				CPlots.PlotStars(pnlImage, CooList9, Color.Yellow, '+');
			}
			if (chkCoo6.Checked) {
				// Frame matching stars fine calibration
				CPlots.PlotStars(pnlImage, CooList11, Color.Yellow, '+');
			}
			
			if (chkCat1.Checked) {
				// Catalogue original
				CPlots.PlotStars(pnlImage, CatList1, Color.Red, '+');
			}
			if (chkCat2.Checked) {
				// Catalogue doubles removed
				CPlots.PlotStars(pnlImage, CatList2, Color.Red, '+');
			}
			if (chkCat3.Checked) {
				// Catalogue trimmed
				CPlots.PlotStars(pnlImage, CatList3, Color.Red, '+');
			}
			if (chkCat4.Checked) {
				// Catalogue matching
				CPlots.PlotStars(pnlImage, CatList4, Color.Red, '+');
			}
			if (chkCat5.Checked) {
				// Catalogue matching flipped
				CPlots.PlotStars(pnlImage, CatList5, Color.Red, '+');
			}
			if (chkCat6.Checked) {
				// Catalogue trimmed transformed
				CPlots.PlotStars(pnlImage, CatList6, Color.Red, '+');
			}
			if (chkCat7.Checked) {
				// Catalogue flipped
				CPlots.PlotStars(pnlImage, CatList7, Color.Red, '+');
			}
			if (chkCat8.Checked) {
				// Catalogue transformed
				CPlots.PlotStars(pnlImage, CatList8, Color.Red, '+');
			}
			if (chkCat9.Checked) {
				// Catalogue matching stars
				CPlots.PlotStars(pnlImage, CatList9, Color.Red, '+');
			}
			if (chkCat10.Checked) {
				// Catalogue finally transformed
				CPlots.PlotStars(pnlImage, CatList10, Color.Red, '+');
			}
			if (chkCat11.Checked) {
				// Catalogue matching stars fine calibration
				CPlots.PlotStars(pnlImage, CatList11, Color.Red, '+');
			}
			
			// Must be done last otherwise it's covered
			if (chkCoo1.Checked || chkCoo2.Checked || chkCoo3.Checked || chkCoo4.Checked || chkCoo5.Checked || chkCoo6.Checked) {
				using (var g = pnlImage.CreateGraphics()) {
					g.DrawString("+ Frame stars", SystemFonts.DefaultFont, Brushes.Yellow, new PointF(10, 10));
					if (chkCat1.Checked || chkCat2.Checked || chkCat3.Checked || chkCat4.Checked || chkCat5.Checked || chkCat6.Checked ||
					    chkCat7.Checked || chkCat8.Checked || chkCat9.Checked || chkCat10.Checked || chkCat11.Checked) {
						g.DrawString("+ Catalogue stars", SystemFonts.DefaultFont, Brushes.Red, new PointF(10, 25));
					}
				}
			} else if (chkCat1.Checked || chkCat2.Checked || chkCat3.Checked || chkCat4.Checked || chkCat5.Checked || chkCat6.Checked ||
			           chkCat7.Checked || chkCat8.Checked || chkCat9.Checked || chkCat10.Checked || chkCat11.Checked) {
				using (var g = pnlImage.CreateGraphics()) {
					g.DrawString("+ Catalogue stars", SystemFonts.DefaultFont, Brushes.Red, new PointF(10, 10));
				}
			}
		}
		
		private void btnSaveSummary_Click(object sender, EventArgs e)
		{
			dlgSave.InitialDirectory = Application.StartupPath + @"\Results\Summaries";
			dlgSave.Filter = "Text Files (*.txt)|*.txt";
			dlgSave.FileName = "";
			dlgSave.DefaultExt = "txt";
			dlgSave.AddExtension = true;
			
			if (dlgSave.ShowDialog() == DialogResult.OK) {
				using (StreamWriter streamWriter = new StreamWriter(dlgSave.FileName)) {
					streamWriter.Write(rtbInfo.Text);
				}
			}
		}
		
		private void btnSaveFits_Click(object sender, EventArgs e)
		{
			dlgSave.InitialDirectory = Application.StartupPath + @"\Results\Overlays";
			dlgSave.Filter = "Bitmap (*.bmp)|*.bmp";
			dlgSave.FileName = "";
			dlgSave.DefaultExt = "bmp";
			dlgSave.AddExtension = true;
			
			Bitmap bmp = new Bitmap(pnlImage.Width, pnlImage.Height);
			using (Graphics g = Graphics.FromImage(bmp)) {
				Point WindowPosition = pnlImage.PointToScreen(new Point(0, 0));
				// This copies the panel as it is on screen, so it must be visible and not covered
				// when the button is pressed.
				g.CopyFromScreen(WindowPosition.X, WindowPosition.Y, 0, 0, new Size(pnlImage.Width, pnlImage.Height));
			}
			
			if (dlgSave.ShowDialog() == DialogResult.OK) {
				bmp.Save(dlgSave.FileName);
			}
			bmp.Dispose();
		}
		
		private void btnNew_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Restart?", "Restart", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
				// Restart needs confirmation, and Yes is the default button. Exit below defaults
				// to No.
				Application.Restart();
			}
		}
		
		private void btnExit_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Would you really like to quit", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
				Application.Exit();
			}
		}
		
		private void CfrmResults_Shown(object sender, EventArgs e)
		{
			// You get to control what is on screen first!
			chkCat11.Checked = chkCoo6.Checked = true;
			btnReplot_Click(null, null);
		}
		
		private void btnEditPlot_Click(object sender, EventArgs e)
		{
			// Kept static so the edit form can be reached and closed from elsewhere. Each click
			// creates a new one.
			frmEdit = new CfrmRevisePlot(GrphData, ctrGraph.Mu, ctrGraph.Sigma, ctrGraph.CalibratedMag, ctrGraph.Error);
			frmEdit.Show();
		}
	}
}
