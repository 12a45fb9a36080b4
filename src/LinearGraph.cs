/*
 * A WinForms control that plots magnitude pairs (instrumental on X, catalogue on Y), fits a line
 * through them and lets the user toggle which pairs count as used. UpdatePlot drives the pipeline:
 * it copies the plotted pairs, runs the fit and statistics on the raw values, derives whole-number
 * axis ranges and pixel ratios, turns the copies into pixel coordinates and computes ticks, labels
 * and the fit-line endpoints. OnPaint only draws from those cached fields. The data points are
 * drawn mirrored left to right, so the largest X sits at the left edge. Mouse drags and clicks
 * flip Selected on the shared CGraphData objects and then call UpdatePlot again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace AutoCal
{
    /// <summary>
    /// UpdatePlot must run before the first paint outside design mode, because the draw helpers
    /// read arrays such as iXmarkers and sXmarkVals that only UpdatePlot fills.
    /// </summary>
    public class LinearGraph : UserControl
    {
        /// <summary>
        /// Corners of the drag rectangle. During a drag they hold normalised screen coordinates for
        /// the overlay. OnMouseUp rebuilds them in the mirrored, vertically flipped frame used for
        /// hit testing.
        /// </summary>
        private Point selectStart;
        private Point selectEnd;
        private bool isSelecting = false;
        /// <summary>
        /// p1 is where the button went down and p2 is the latest pointer position. Equal values on
        /// release mean a click rather than a drag.
        /// </summary>
        private Point p1 = new Point();
        private Point p2 = new Point();
        private static SolidBrush pointBrush;
        /// <summary>
        /// Starts as the list from CfrmRevisePlot.GraphData. Selection toggles change the objects
        /// in this list, while the plotted copies in dataPointsToPlot are scaled to pixels.
        /// </summary>
        private List<CGraphData> dataPoints = CfrmRevisePlot.GraphData;
        private List<CGraphData> dataPointsToPlot = new List<CGraphData>();

        /// <summary>
        /// Whole-number axis limits from getRanges: the floor of each minimum and the ceiling of
        /// each maximum.
        /// </summary>
        private int iMinX;
        private int iMaxX;
        private int iMinY;
        private int iMaxY;
        /// <summary>
        /// Pixels per magnitude unit on each axis, from getScaling.
        /// </summary>
        private double dXratio;
        private double dYratio;
        /// <summary>
        /// Pixel position of one tick per whole magnitude, running from left to right and from top
        /// to bottom.
        /// </summary>
        private int[] iXmarkers;
        private int[] iYmarkers;
        private string[] sXmarkVals;
        private string[] sYmarkVals;
        private int[] iXmarkPos;
        private int[] iYmarkYPos;
        /// <summary>
        /// Shared left x for all Y tick labels, chosen so that the widest label ends 8 px left of
        /// the plot.
        /// </summary>
        private int iYmarkXPos;
        private int iXlblPos;
        private int iYlblPos;
        private int iTitlePos;
        /// <summary>
        /// Fit-line endpoints in screen coordinates that are already mirrored, so they are drawn
        /// with no transform.
        /// </summary>
        private Point lineStart = new Point(0, 0);
        private Point lineEnd = new Point(0, 0);
        private double dSlope;
        private double dIntercept;
        private double dMu;
        private double dSigma;
        private double dError;
        private double dRsq;
        private string sTitle;
        /// <summary>
        /// These three flags are static, so PlotSelected, ScaleSelected and GridLines are shared by
        /// every LinearGraph instance.
        /// </summary>
        private static bool plotSelected = false;
        private static bool scaleSelected = false;
        private static bool gridLines = true;
        /// <summary>
        /// Margins in pixels around recPlot. The mirror transform and the mouse mapping both depend
        /// on these values.
        /// </summary>
        private int iLeftBorder = 50;
        private int iRightBorder = 20;
        private int iTopBorder = 60;
        private int iBottomBorder = 50;
        private Rectangle recPlot;
        private Rectangle recSelection;
        private Font fGeneral = new Font(FontFamily.GenericMonospace, 8);
        private Font fLabel = new Font(FontFamily.GenericMonospace, 12);
        private Font fSub = new Font(FontFamily.GenericMonospace, 9);
        private Font fTitle = new Font(FontFamily.GenericMonospace, 16, FontStyle.Bold);
        /// <summary>
        /// Size of "m" in fLabel, used to place the subscript word just after the axis symbol.
        /// </summary>
        private SizeF mSize;

        private Color dotColour;
        private Color lineColour;
        private Color selectColour;
        private int pointSize;

        private System.ComponentModel.IContainer components = null;

                #region Class properties

        /// <summary>
        /// Gets or sets the color used on the data dots.
        /// </summary>
        public Color DotColour
        {
            get { return dotColour; }
            set { dotColour = value; }
        }

        /// <summary>
        /// Sets or gets the color used on the trend line.
        /// </summary>
        public Color LineColour
        {
            get { return lineColour; }
            set { lineColour = value; }
        }

        /// <summary>
        /// Gets or sets the color used to highlight the size rectangle.
        /// </summary>
        public Color SelectColour
        {
            get { return selectColour; }
            set { selectColour = value; }
        }

        /// <summary>
        /// Gets or sets the size of data point
        /// </summary>
        public int PointSize
        { 
            get { return pointSize; }
            set { pointSize = value; }
        }

        /// <summary>
        /// Gets or sets a List of all the data points.
        /// </summary>
        public List<CGraphData> DataPoints
        {
            get
            {
                return dataPoints;
            }
            set
            {
                dataPoints = value;
            }
        }

        /// <summary>
        /// Gets or sets the title of the graph.
        /// </summary>
        public string Title
        {
            get
            {
                return sTitle;
            }
            set
            {
                sTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets the slope of the best fit line.
        /// </summary>
        public double Slope
        {
            get
            {
                return dSlope;
            }
            set
            {
                dSlope = value;
            }
        }

        /// <summary>
        /// Gets or sets the y-intercept of the best fit line.
        /// </summary>
        public double Intercept
        {
            get
            {
                return dIntercept;
            }
            set
            {
                dIntercept = value;
            }
        }

        /// <summary>
        /// Gets or sets the mean of y-x
        /// </summary>
        public double Mu
        {
            get
            {
                return dMu;
            }
            set
            {
                dMu = value;
            }
        }

        /// <summary>
        /// Gets or sets the standard deviation of y-x
        /// </summary>
        public double Sigma
        {
            get
            {
                return dSigma;
            }
            set
            {
                dSigma = value;
            }
        }

        /// <summary>
        /// Gets or sets an estimation of the magnitude error.
        /// </summary>
        public double Error
        {
            get
            {
                return dError;
            }
            set
            {
                dError = value;
            }
        }

        /// <summary>
        /// Gets or sets if the plot is showing only the selected points
        /// </summary>
        public bool PlotSelected
        {
            get
            {
                return plotSelected;
            }
            set
            {
                plotSelected = value;
            }
        }

        /// <summary>
        /// Gets or sets if the scale is based on the selected points
        /// </summary>
        public bool ScaleSelected
        {
            get
            {
                return scaleSelected;
            }
            set
            {
                scaleSelected = value;
            }
        }

        /// <summary>
        /// Gets or sets if the plot shows gridlines
        /// </summary>
        public bool GridLines
        {
            get
            {
                return gridLines;
            }
            set
            {
                gridLines = value;
            }
        }

        /// <summary>
        /// Gets the calibrated magnitude, which follows from the fit; an assignment changes nothing
        /// </summary>
        public double CalibratedMag
        {
            get
            {
                // Uses the first magnitude of CfrmResults.Target in the current fit. For example,
                // a magnitude of 12.0 with slope 1.02 and intercept 0.5 gives 12.74.
                return CfrmResults.Target.M[0].MagValue * dSlope + dIntercept;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the r-squared value
        /// </summary>
        public double Rsq
        {
            get
            {
                return dRsq;
            }
            set
            {
                dRsq = value;
            }
        }

#endregion

        #region Constructors

        /// <summary>
        /// Creates a linear graph with no arguments
        /// </summary>
        public LinearGraph()
        { 
            InitializeComponent();
            // Double buffering avoids flicker, since OnMouseMove invalidates on every move during
            // a drag.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void Dispose(bool disposing)
        {
            // The fonts come from field initialisers and are owned by this control, so they are
            // released here.
            if (disposing && components != null)
                components.Dispose();
            if (disposing)
                foreach (Font f in new[] { fGeneral, fLabel, fSub, fTitle })
                    f.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(224, 224, 224);
            Name = "LinearGraph";
            Size = new Size(474, 488);
            ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            DotColour = Color.Red;
            LineColour = Color.Black;
            // Alpha 128 makes the drag overlay half transparent, so points stay visible underneath
            // it.
            SelectColour = Color.FromArgb(128, 0, 0, 196);
            pointBrush = new SolidBrush(DotColour);
            // recPlot must exist before getLabelPositions, which centres the axis labels on it.
            recPlot = new Rectangle(iLeftBorder, iTopBorder, Width - iLeftBorder - iRightBorder, Height - iTopBorder - iBottomBorder);
            base.OnLoad(e);
            // A radius of 2 gives dots 4 px across in DrawData.
            PointSize = 2;
 	        getLabelPositions();
        }

        #endregion

        #region Plot update

        /// <summary>
        /// Updates the plot
        /// </summary>
        public void UpdatePlot()
        {
            // Rebuilt from the current Width and Height, so a resize takes effect on the next
            // UpdatePlot. Label positions from getLabelPositions are set only in OnLoad.
            recPlot = new Rectangle(iLeftBorder, iTopBorder, Width - iLeftBorder - iRightBorder, Height - iTopBorder - iBottomBorder);
            getPlotPoints();
            // The fit, mean, sigma and error run on unscaled copies. They must come before
            // ScalePoints, which overwrites X and Y with pixel coordinates.
            Utils.CalculateAutoCal(dataPointsToPlot, out dSlope, out dIntercept);
            Utils.AveStDevMagPair(dataPointsToPlot, Intercept, Slope, out dMu, out dSigma);
            Error = CErrorEstimation.EstimateError(dataPointsToPlot, CfrmResults.Target.M[0].MagValue, dSlope, dIntercept);
            // getRanges must precede getPointsInRange and getScaling, and ScalePoints needs the
            // ratios. The marker steps then feed each other in the order shown.
            getRanges();
            getPointsInRange();
            getScaling();
            getTitlePos();
            ScalePoints();
            getMarkers();
            getMarkerValues();
            getMarkerValuePositions();
            ComputeLine();
            ComputeRsq();

            // When CfrmResults.frmEdit is set, it is told to refresh its labels from the new
            // statistics.
            if (CfrmResults.frmEdit != null)
                CfrmResults.frmEdit.UpdateLabels();
        }

        #endregion

        #region Sub-routines

        /// <summary>
        /// Centers the title
        /// </summary>
        private void getTitlePos()
        { 
            using (Graphics g = CreateGraphics())
            {
                // Centre of the plot area. Subtracting half the measured title width centres the
                // text on it. The title is drawn 40 px above the plot.
                float middle = (float)(iLeftBorder + (recPlot.Width / 2.0));
                SizeF titleSize = g.MeasureString(sTitle, fTitle);
                float titleWidth = titleSize.Width;
                iTitlePos = (int)Math.Round((middle - (titleWidth / 2.0)));
            }
        }

        /// <summary>
        /// Makes a list of points to plot
        /// </summary>
        private void getPlotPoints()
        {
            // New CGraphData objects are made so that ScalePoints and getPointsInRange can change
            // X, Y and Plotted without touching dataPoints.
            dataPointsToPlot = new List<CGraphData>();
            foreach (CGraphData dp in dataPoints)
                if (dp.Plotted)
                    dataPointsToPlot.Add(new CGraphData(dp.X, dp.Y, dp.Weight, dp.Selected, dp.Plotted));

            // With PlotSelected set, unselected pairs are dropped from both the fit and the
            // drawing.
            if(plotSelected)
                dataPointsToPlot = dataPointsToPlot.FindAll(i => i.Selected);
        }

        /// <summary>
        /// Finds the ranges of X and Y
        /// </summary>
        private void getRanges()
        {
            // Ranges come from dataPoints, not the filtered copies. With ScaleSelected, only the
            // Selected flag counts, whether or not a point is plotted; with nothing selected, the
            // plotted points give the ranges.
            List<CGraphData> li = new List<CGraphData>();
            if (!ScaleSelected || !dataPoints.Exists(i => i.Selected))
                li = dataPoints.FindAll(i => i.Plotted);
            else
                li = dataPoints.FindAll(i => i.Selected);
            // With no qualifying points, LINQ Min throws on the empty list. Floor and ceiling
            // widen the range to whole numbers: X values 10.3 to 13.6 give 10 to 14.
            iMinX = (int)Math.Floor(li.Min(i => i.X));
            iMaxX = (int)Math.Ceiling(li.Max(i => i.X));
            iMinY = (int)Math.Floor(li.Min(i => i.Y));
            iMaxY = (int)Math.Ceiling(li.Max(i => i.Y));
        }

        /// <summary>
        /// Finds the scaling factor for the points
        /// </summary>
        private void getScaling()
        {
            // Plot width over range. With Width 474: (474 - 50 - 20) / (14 - 10) = 101 px per
            // unit. A range of zero, which happens when every value is the same whole number,
            // gives an infinite ratio.
            dXratio = ((Width  - iLeftBorder - iRightBorder * 1.0) / (iMaxX - iMinX));
            dYratio = ((Height  - iTopBorder - iBottomBorder * 1.0) / (iMaxY - iMinY));
        }

        /// <summary>
        /// Maps each point to a location
        /// </summary>
        private void ScalePoints()
        {
        	// Min maps to the top-left corner of the plot. For example, X 12.5 gives (12.5 - 10) *
        	// 101 + 50 = 302.5 px. The mirror in OnPaint then moves it to 504 - 302.5.
        	foreach (CGraphData dp in dataPointsToPlot)
            {
                dp.X = (dp.X - iMinX) * dXratio + iLeftBorder;
                dp.Y = (dp.Y - iMinY) * dYratio + iTopBorder;
            }
        }

        /// <summary>
        /// Finds the location of the axis markers for plotting
        /// </summary>
        private void getMarkers()
        {
            // One tick per whole number. For the range 10 to 14 there are 5 ticks at 50, 151, 252,
            // 353 and 454 px.
            int iXmarkerCount = iMaxX - iMinX + 1;
            int iYmarkerCount = iMaxY - iMinY + 1;
            iXmarkers = new int[iXmarkerCount];
            iYmarkers = new int[iYmarkerCount];

            for (int i = 0; i < iXmarkerCount; i++)
                iXmarkers[i] = (int)Math.Round((iLeftBorder + ((i) / (iXmarkerCount - 1.0)) * (recPlot.Width)));
            for (int i = 0; i < iYmarkerCount; i++)
                iYmarkers[i] = (int)Math.Round((iTopBorder + ((i) / (iYmarkerCount - 1.0)) * (recPlot.Height)));
        }

        /// <summary>
        /// Creates a set of string values to be used to label the axes
        /// </summary>
        private void getMarkerValues()
        {
            int iXmarkerCount = iXmarkers.Length;
            int iYmarkerCount = iYmarkers.Length;
            sXmarkVals = new string[iXmarkerCount];
            sYmarkVals = new string[iYmarkerCount];
            // Since the tick count is the range plus one, each gap works out to exactly 1
            // magnitude. The "F0" labels are therefore whole numbers.
            double xgap = (iMaxX - iMinX) / (iXmarkerCount - 1.0);
            double ygap = (iMaxY - iMinY) / (iYmarkerCount - 1.0);

            for (int i = 0; i < iXmarkerCount; i++)
                sXmarkVals[i] = ((iMinX + (i) * xgap).ToString("F0"));
            for (int i = 0; i < iYmarkerCount; i++)
                sYmarkVals[i] = ((iMinY + (i) * ygap).ToString("F0"));

            // X labels are reversed because the data is mirrored: the leftmost tick shows iMaxX.
            // The Y array is reversed again when it is drawn, so iMinY ends up at the top tick.
            Array.Reverse(sXmarkVals);
            Array.Reverse(sYmarkVals);
        }

        /// <summary>
        /// Finds the coordinates to place the strings related to the axis markers
        /// </summary>
        private void getMarkerValuePositions()
        {
            iXmarkPos = new int[iXmarkers.Length];
            iYmarkYPos = new int[iYmarkers.Length];

            using (Graphics g = CreateGraphics())
            {
                // Each X label is centred horizontally under its tick, and each Y label is centred
                // vertically on its tick.
                for (int i = 0; i < iXmarkers.Length; i++)
                    iXmarkPos[i] = (int)(iXmarkers[i] - (g.MeasureString(sXmarkVals[i], fGeneral).Width / 2));
                for (int i = 0; i < iYmarkers.Length; i++)
                    iYmarkYPos[i] = (int)(iYmarkers[i] - (g.MeasureString(sYmarkVals[i], fGeneral).Height / 2));

                // Finds the widest Y label so that all Y labels can share one left x and end clear
                // of the plot.
                int z = (int)(g.MeasureString(sYmarkVals[0], fGeneral).Width);
                for (int i = 1; i < iYmarkers.Length; i++)
                    z = ((int)g.MeasureString(sYmarkVals[i], fGeneral).Width > z ? (int)g.MeasureString(sYmarkVals[i], fGeneral).Width : z);
                iYmarkXPos = iLeftBorder - 8 - z;
            }
        }

        /// <summary>
        /// Finds the points of the line of best fit on the plot.
        /// </summary>
        private void ComputeLine()
        {
            //The right edge of the plot
            Point rp = new Point(Width - iRightBorder, iTopBorder);
            //Point at (xmin,ymin)

            int LHS_vert = rp.X - (int)(((iMinY - dIntercept) / dSlope - iMinX) * dXratio);
            //Point at (xmax,ymin)
            int RHS_vert = rp.X - (int)(((iMaxY - dIntercept) / dSlope - iMinX) * dXratio);
            //Point at (xmax, ymax)
            int RHS_horz = rp.Y + (int)(((dSlope * iMaxX + dIntercept) - iMinY) * dYratio);
            //Point at (xmin,ymax)
            int LHS_horz = rp.Y + (int)(((dSlope * iMinX + dIntercept) - iMinY) * dYratio);

            // These are the four crossings of the fit line with the plot edges. The fit value at
            // iMaxX lands on the left edge and the value at iMinX on the right because of the
            // mirror. The first two crossings inside the plot become the endpoints. With no fit
            // (fewer than two selected pairs) there are none, and no line is drawn.
            List<Point> li = new List<Point>();
            // Each crossing is stored in the mirrored screen frame. Left and right edges accept a
            // match at the exact border, while top and bottom exclude the corners.
            if (RHS_horz >= iTopBorder && RHS_horz <= Height - iBottomBorder)
                li.Add(new Point(iLeftBorder, RHS_horz));
            if (LHS_horz >= iTopBorder && LHS_horz <= Height - iBottomBorder)
                li.Add(new Point(Width - iRightBorder, LHS_horz));
            if (RHS_vert > iLeftBorder && RHS_vert < Width - iRightBorder)
                li.Add(new Point(RHS_vert, Height - iBottomBorder));
            if (LHS_vert > iLeftBorder && LHS_vert < Width - iRightBorder)
                li.Add(new Point(LHS_vert, iTopBorder));
            lineStart = li.Count > 1 ? li[0] : Point.Empty;
            lineEnd = li.Count > 1 ? li[1] : Point.Empty;
        }

        /// <summary>
        /// Finds the location of the axis name labels
        /// </summary>
        private void getLabelPositions()
        {
            // Runs only from OnLoad, after recPlot has been set.
            using (Graphics g = CreateGraphics())
            {
                float middle = (float)(iLeftBorder + (recPlot.Width / 2.0));
                float middleY = (float)(iTopBorder + (recPlot.Height / 2.0));
                mSize = g.MeasureString("m", fLabel);
                SizeF xSubSize = g.MeasureString("instrumental", fSub);
                SizeF ySubSize = g.MeasureString("catalogue", fSub);
                float xLabelWidth = mSize.Width + xSubSize.Width;
                float yLabelWidth = mSize.Width + ySubSize.Width;
                iXlblPos = (int)Math.Round((middle - (xLabelWidth / 2.0)));
                // Negative because the Y label is drawn after a -90° rotation, where the rotated x
                // equals minus the screen y. The text starts at middleY plus half its width and
                // runs upward, which centres it on the plot.
                iYlblPos = -(int)Math.Round((middleY + (yLabelWidth / 2.0)));
            }
        }

        /// <summary>
        /// Removes any out of range points
        /// </summary>
        private void getPointsInRange()
        {
            // Only the copies are marked and removed, so dataPoints keeps its Plotted flags. With
            // ScaleSelected, plotted but unselected pairs outside the selected range vanish here.
            for(int i = 0; i < dataPointsToPlot.Count; i++)
                if(dataPointsToPlot[i].X > iMaxX || dataPointsToPlot[i].X < iMinX || dataPointsToPlot[i].Y > iMaxY || dataPointsToPlot[i].Y < iMinY)
                    dataPointsToPlot[i].Plotted = false;
            dataPointsToPlot = dataPointsToPlot.FindAll(i => i.Plotted);
        }

        #endregion

        #region Draw method

        protected override void OnPaint(PaintEventArgs e)
        {
            // Skips drawing in the designer, where the cached arrays are still unset.
            if (!DesignMode)
            {
                // Order matters. The white plot fill goes first, so that grid, legend and data all
                // draw over it.
                DrawPlotRectangle(e);
                DrawAxisMarkers(e);
                if(GridLines)
                    DrawGridLines(e);
                DrawMarkerValues(e);
                DrawTitleAndLabels(e);
                // The legend and equation are drawn before the data, so the dots can overlap the
                // legend box.
                DrawLegend(e);
                DrawEqn(e);

                //Reflect the plot across the y-axis
                e.Graphics.ScaleTransform(-1, 1);
                // The translation is applied before the flip, so x maps to Width + iLeftBorder -
                // iRightBorder - x. With Width 474 that is 504 - x, which swaps 50 and 454 and
                // keeps the plot area in place.
                e.Graphics.TranslateTransform(-Width - iLeftBorder + iRightBorder, 0);
                DrawData(e);
                e.Graphics.ResetTransform();
                e.Graphics.ScaleTransform(-1, 1);
                e.Graphics.TranslateTransform(-(Width + iLeftBorder - iRightBorder), 0);  

                // DrawLine resets this transform first, because ComputeLine already mirrored the
                // endpoints.
                DrawLine(e);
                e.Graphics.ResetTransform();
                // The overlay is drawn last and untransformed, because selectStart and selectEnd
                // are in raw screen coordinates during a drag.
                if (isSelecting)
                {
                    using (SolidBrush bsh = new SolidBrush(SelectColour))
                        e.Graphics.FillRectangle(bsh, selectStart.X, selectStart.Y,selectEnd.X - selectStart.X, selectEnd.Y - selectStart.Y);
                }
            }
            base.OnPaint(e);
        }

        private void DrawPlotRectangle(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, recPlot);
            e.Graphics.DrawRectangle(Pens.Black, recPlot);
        }

        /// <summary>
        /// Red marks selected (used) pairs and blue marks the rest, matching the legend. Each dot
        /// is a full pie of radius PointSize, centred on the scaled point.
        /// </summary>
        private void DrawData(PaintEventArgs e)
        {
            foreach (CGraphData p in dataPointsToPlot)
            {
                if (p.Selected)
                    e.Graphics.FillPie(Brushes.Red, new Rectangle((int)p.X - PointSize, (int)p.Y - PointSize, PointSize * 2, PointSize * 2), 0, 360);
                else
                    e.Graphics.FillPie(Brushes.Blue, new Rectangle((int)p.X - PointSize, (int)p.Y - PointSize, PointSize * 2, PointSize * 2), 0, 360);
            }
        }

        private void DrawLine(PaintEventArgs e)
        { 
            // The reset is needed here because lineStart and lineEnd are screen coordinates, and
            // any active transform would move them. Two Point.Empty endpoints draw a zero-length
            // line.
            e.Graphics.ResetTransform();
            using (Pen pen = new Pen(LineColour))
                e.Graphics.DrawLine(pen, lineStart, lineEnd);
        }

        private void DrawAxisMarkers(PaintEventArgs e)
        {
            // Ticks are 5 px long and point outward, below the plot and to its left.
            foreach (int x in iXmarkers)
                e.Graphics.DrawLine(Pens.Black, new Point(x, Height - iBottomBorder), new Point(x, Height - iBottomBorder + 5));
            foreach (int y in iYmarkers)
                e.Graphics.DrawLine(Pens.Black, new Point(iLeftBorder - 5, y), new Point(iLeftBorder, y));
        }

        private void DrawMarkerValues(PaintEventArgs e)
        {
            for (int z = 0; z < sXmarkVals.Length; z++)
                e.Graphics.DrawString(sXmarkVals[z], fGeneral, Brushes.Black, iXmarkPos[z], iTopBorder + recPlot.Height + 8);
            // The reversed index undoes the reversal from getMarkerValues, so the top tick (z = 0)
            // gets iMinY.
            for (int z = 0; z < sYmarkVals.Length; z++)
                e.Graphics.DrawString(sYmarkVals[sYmarkVals.Length - z - 1], fGeneral, Brushes.Black, iYmarkXPos, iYmarkYPos[z]);
        }

        private void DrawTitleAndLabels(PaintEventArgs e)
        {
            e.Graphics.DrawString(sTitle, fTitle, Brushes.Black, iTitlePos, iTopBorder - 40);
            e.Graphics.DrawString("m", fLabel, Brushes.Black, iXlblPos, iTopBorder + recPlot.Height + 25);
            // The subscript sits one "m" width to the right and 3 px lower, so it reads as m with
            // a subscript.
            e.Graphics.DrawString("instrumental", fSub, Brushes.Black, iXlblPos + (int)Math.Ceiling(mSize.Width), iTopBorder + recPlot.Height+28);

            // Rotating by -90° makes the Y label read from bottom to top. ResetTransform
            // afterwards keeps the rotation from affecting the later drawing.
            e.Graphics.RotateTransform(-90);
            e.Graphics.DrawString("m", fLabel, Brushes.Black, iYlblPos, iLeftBorder - 50);
            e.Graphics.DrawString("catalogue", fSub, Brushes.Black, iYlblPos + (int)Math.Ceiling(mSize.Width), iLeftBorder - 45);
            e.Graphics.ResetTransform();
        }

        private void DrawGridLines(PaintEventArgs e)
        { 
            // The first and last ticks lie on the plot border, so they are skipped. The 1 px inset
            // keeps grid lines off the black frame.
            for(int i = 1; i < iXmarkers.Length - 1; i ++)
                e.Graphics.DrawLine(Pens.LightGray, new Point(iXmarkers[i], Height - iBottomBorder - 1), new Point(iXmarkers[i], iTopBorder + 1));
            for (int i = 1; i < iYmarkers.Length - 1; i++)
                e.Graphics.DrawLine(Pens.LightGray, new Point(iLeftBorder + 1, iYmarkers[i]), new Point(Width - iRightBorder - 1, iYmarkers[i]));
        }

        private void DrawLegend(PaintEventArgs e)
        {
            // A taller box with a blue "discarded" entry appears only when some plotted pair is
            // unselected. Otherwise a shorter box shows one red "magnitude pairs" entry.
            if (dataPointsToPlot.Any(i => !i.Selected))
            {
                e.Graphics.FillRectangle(Brushes.White, new Rectangle(iLeftBorder + 5, iTopBorder + 20, 195, 55));
                e.Graphics.DrawString("*", SystemFonts.DefaultFont, Brushes.Blue, iLeftBorder + 10, iTopBorder + 45);
                e.Graphics.DrawString("Discarded magnitude pairs", fGeneral, Brushes.Black, iLeftBorder + 20, iTopBorder + 40);
                e.Graphics.DrawString("-", SystemFonts.DefaultFont, Brushes.Black, iLeftBorder + 10, iTopBorder + 55);
                e.Graphics.DrawString("Weighted least squares fit", fGeneral, Brushes.Black, iLeftBorder + 20, iTopBorder + 55);
                e.Graphics.DrawRectangle(Pens.Black, iLeftBorder + 5, iTopBorder + 20, 195, 55);
                e.Graphics.DrawString("*", SystemFonts.DefaultFont, Brushes.Red, iLeftBorder + 10, iTopBorder + 30);
                e.Graphics.DrawString("Used magnitude pairs", fGeneral, Brushes.Black, iLeftBorder + 20, iTopBorder + 25);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, new Rectangle(iLeftBorder + 5, iTopBorder + 20, 195, 40));
                e.Graphics.DrawString("-", SystemFonts.DefaultFont, Brushes.Black, iLeftBorder + 10, iTopBorder + 40);
                e.Graphics.DrawString("Weighted least squares fit", fGeneral, Brushes.Black, iLeftBorder + 20, iTopBorder + 40);
                e.Graphics.DrawRectangle(Pens.Black, iLeftBorder + 5, iTopBorder + 20, 195, 40);
                e.Graphics.DrawString("*", SystemFonts.DefaultFont, Brushes.Red, iLeftBorder + 10, iTopBorder + 30);
                e.Graphics.DrawString("Magnitude pairs", fGeneral, Brushes.Black, iLeftBorder + 20, iTopBorder + 25);
            }
        }

        private void DrawEqn(PaintEventArgs e)
        {
            string sCalibEqn = "y = " + dSlope.ToString("F2") + "x ";
            // The sign is written separately and the absolute value is used, so a negative
            // intercept shows "y = 1.02x - 0.50" rather than "+ -0.50".
            if (dIntercept < 0)
                sCalibEqn += "- ";
            else
                sCalibEqn += "+ ";
            sCalibEqn += Math.Abs(dIntercept).ToString("F2");
            sCalibEqn += " (R² = " + dRsq.ToString("F2") + ")";
            e.Graphics.DrawString(sCalibEqn, fGeneral, Brushes.Black, iLeftBorder + 10, iTopBorder + 80);
        }

        #endregion

        #region Mouse events

        /// <summary>
        /// While the button is down, the overlay is normalised so that its width and height are
        /// never negative, whichever way the drag goes.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (isSelecting)
            {
                p2 = new Point(e.X, e.Y);
                selectStart = new Point(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y));
                selectEnd = new Point(Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Every button press starts a possible drag. OnMouseUp decides between a drag and a click.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            isSelecting = true;
            p1 = new Point(e.X, e.Y);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isSelecting = false;
            p2 = new Point(e.X, e.Y);
            if (p1 != p2)
            {
                // Converts both corners into the hit-test frame: x is mirrored back to unmirrored
                // data pixels (W - R - x + L), and y is flipped to Height - y. For example, a
                // screen x of 100 becomes 404 with Width 474.
                selectStart = new Point(Math.Min(Width - iRightBorder - p1.X + iLeftBorder, Width - iRightBorder - p2.X + iLeftBorder), Math.Min(Height - p1.Y, Height - p2.Y));
                selectEnd = new Point(Math.Max(Width - iRightBorder - p1.X + iLeftBorder, Width - iRightBorder - p2.X + iLeftBorder), Math.Max(Height - p1.Y, Height - p2.Y));
                recSelection = new Rectangle(selectStart.X, selectStart.Y, selectEnd.X - selectStart.X, selectEnd.Y - selectStart.Y);

                foreach (CGraphData p in dataPoints)
                {
                    // Each point is placed in the same flipped frame, so the containment test
                    // agrees with what is on screen. Every plotted pair inside the box has its
                    // Selected flag inverted.
                    if (p.Plotted && recSelection.Contains(new Point((int)((p.X - iMinX) * dXratio + iLeftBorder), (int)(Height - ((p.Y - iMinY) * dYratio + iTopBorder)))))
                        p.Selected = !p.Selected;
                }
            }
            else
                EditClickedPoint(e);

            // Refits and redraws after either branch. After a click this repeats the update that
            // EditClickedPoint has already done.
            UpdatePlot();
            Invalidate();
            p1 = p2 = Point.Empty;
            recSelection = Rectangle.Empty;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Finds the point that was clicked and toggles if it is selected
        /// </summary>
        /// <param name="e">The mouse event args of the mouse click</param>
        private void EditClickedPoint(MouseEventArgs e)
        {
            // The first plotted pair seeds the nearest-point search. Find returns null when
            // nothing is plotted, so at least one plotted pair is assumed.
            CGraphData cClickedPoint = (dataPoints.Find(i => i.Plotted));
            int x = (int)((cClickedPoint.X - iMinX) * dXratio + iLeftBorder);
            int y = (int)(Height - ((cClickedPoint.Y - iMinY) * dYratio + iTopBorder));
            // Mirroring x and flipping y twice brings the point back into screen coordinates, so
            // it can be compared directly with the mouse position.
            x = Width - iRightBorder - x + iLeftBorder;
            y = Height - y;

            double dDist = Math.Sqrt((e.X - x) * (e.X - x) + (e.Y - y) * (e.Y - y));

            foreach (CGraphData p in dataPoints.FindAll(i => i.Plotted))
            {
                x = (int)((p.X - iMinX) * dXratio + iLeftBorder);
                y = (int)(Height - ((p.Y - iMinY) * dYratio + iTopBorder));
                x = Width - iRightBorder - x + iLeftBorder;
                y = Height - y;

                double dPointDist = Math.Sqrt((e.X - x) * (e.X - x) + (e.Y - y) * (e.Y - y));
                if (dPointDist < dDist)
                {
                    dDist = dPointDist;
                    cClickedPoint = p;
                }
            }
            // Only a click within 3 px of the nearest dot toggles it. Farther clicks change
            // nothing apart from the refresh.
            if (dDist <= 3)
                cClickedPoint.Selected = !cClickedPoint.Selected;
            UpdatePlot();
            Invalidate();
        }

        #endregion

        #region Statistics and labels

        /// <summary>
        /// Deselects every pair in dataPoints whose residual from the current fit exceeds
        /// dDifference. It never reselects pairs. For example, with slope 1.02 and intercept 0.5, X
        /// 12 and Y 13.0 gives a residual of 0.26, which is deselected when the limit is 0.2. It
        /// does not refit, so the caller must call UpdatePlot afterwards.
        /// </summary>
        public void RemoveSigma(double dDifference)
        { 
            foreach (CGraphData p in dataPoints)
                if(Math.Abs(p.X * dSlope + dIntercept - p.Y) > dDifference)
                    p.Selected = false;
        }

        public void ComputeRsq()
        {
            double dSSE = 0;
            double dSStot = 0;
            // Uses the Selected pairs in dataPoints, including any that are not plotted, rather
            // than the scaled copies.
            List<CGraphData> li = dataPoints.FindAll(i => i.Selected);
            // DefaultIfEmpty makes the mean 0 instead of throwing when nothing is selected.
            double ave = li.Select(i => i.Y).DefaultIfEmpty().Average();

            foreach (CGraphData dg in li)
            {
                dSSE += (Math.Pow(dg.Y - (dg.X * dSlope + dIntercept),2));
                dSStot += ((dg.Y - ave)*(dg.Y - ave));
            }
            // 1 - SSE/SStot. For example, SSE 0.2 with SStot 4.0 gives 0.95; with nothing
            // selected, 0/0 gives NaN.
            dRsq = 1 - (dSSE / dSStot);
        }

        #endregion
    }

    /// <summary>
    /// One magnitude pair with its weight. Selected marks a pair as used (drawn red), and Plotted
    /// controls whether it is drawn and counted in the ranges.
    /// </summary>
    public class CGraphData
    {
        private double x;
        private double y;
        private double weight;
        private bool selected;
        private bool plotted;

        public double X
        {
            get { return x; }
            set { x = value; }
        }

        public double Y
        {
            get { return y; }
            set { y = value; }
        }

        public double Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        public bool Plotted
        {
            get { return plotted; }
            set { plotted = value; }
        }
        
        /// <summary>
        /// Sets all five fields. getPlotPoints relies on this to make independent copies that can
        /// then be scaled.
        /// </summary>
        public CGraphData(double _X, double _Y, double _Weight, bool _Selected, bool _Plotted)
        { 
            X = _X; 
            Y = _Y;
            Weight = _Weight;
            Selected = _Selected;
            Plotted = _Plotted;
        }
    }
}
