using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AutoCal
{
    #region CVector class

    /// <summary>
    /// Vector composed of double-precision Cartesian coordinates.
    /// </summary>
    class CVector
    {
        // Coordinates
        double dX, dY, dZ;

        /// <summary>
        /// X-coordinate
        /// </summary>
        internal double X
        {
            get { return dX; }
            set { dX = value; }
        }

        /// <summary>
        /// Y-coordinate
        /// </summary>
        internal double Y
        {
            get { return dY; }
            set { dY = value; }
        }

        /// <summary>
        /// Z-coordinate
        /// </summary>
        internal double Z
        {
            get { return dZ; }
            set { dZ = value; }
        }

        /// <summary>
        /// Explicit constructor
        /// </summary>
        /// <param name="_X">X-value</param>
        /// <param name="_Y">Y-value</param>
        /// <param name="_Z">Z-value</param>
        public CVector(double _X, double _Y, double _Z)
        {
            dX = _X;
            dY = _Y;
            dZ = _Z;
        }

        /// <summary>
        /// Calculates dot product of walker vector and a given vector
        /// </summary>
        /// <param name="_V1">Walker vector</param>
        /// <param name="_V2">Given vector</param>
        /// <returns>Dot product</returns>
        public static double Dot(CVector _V1, CVector _V2)
        {
            return _V1.X * _V2.X + _V1.Y * _V2.Y + _V1.Z * _V2.Z;
        }

        /// <summary>
        /// Calculates cross product of walker vector and a given vector
        /// </summary>
        /// <param name="_V1">Walker vector</param>
        /// <param name="_V2">Given vector</param>
        /// <returns>Cross product vector</returns>
        public static CVector Cross(CVector _V1, CVector _V2)
        {
            // The order of the arguments matters: Cross(a, b) equals -Cross(b, a).
            return new CVector(_V1.Y * _V2.Z - _V1.Z * _V2.Y, _V1.Z * _V2.X - _V1.X * _V2.Z, _V1.X * _V2.Y - _V1.Y * _V2.X);
        }

        /// <summary>
        /// Returns Euclidean norm of walker vector
        /// </summary>
        /// <returns>Euclidean norm</returns>
        public double Norm()
        {
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        /// <summary>
        /// Returns normalized version of walker vector
        /// </summary>
        /// <returns>Normalized vector</returns>
        public CVector Normalise()
        {
            double dNorm = Norm();
            // A zero-length vector gives NaN components, because the norm is zero.
            return new CVector(dX / dNorm, dY / dNorm, dZ / dNorm);
        }

        /// <summary>
        /// Overloaded addition operator for vector arithmetic
        /// </summary>
        /// <param name="_V1">Walker vector</param>
        /// <param name="_V2">Given vector</param>
        /// <returns>Result vector</returns>
        public static CVector operator +(CVector _V1, CVector _V2)
        {
            return new CVector(_V1.X + _V2.X, _V1.Y + _V2.Y, _V1.Z + _V2.Z);
        }

        /// <summary>
        /// Overloaded subtraction operator for vector arithmetic
        /// </summary>
        /// <param name="_V1">Walker vector</param>
        /// <param name="_V2">Given vector</param>
        /// <returns>Result vector</returns>
        public static CVector operator -(CVector _V1, CVector _V2)
        {
            return new CVector(_V1.X - _V2.X, _V1.Y - _V2.Y, _V1.Z - _V2.Z);
        }

        /// <summary>
        /// Overloaded division operator for vector arithmetic
        /// </summary>
        /// <param name="_V1">Walker vector</param>
        /// <param name="_V2">Given vector</param>
        /// <returns>Result vector</returns>
        public static CVector operator /(CVector _V1, CVector _V2)
        {
            // The division is by components. Any zero component of _V2 gives an infinite or NaN
            // result on that axis.
            return new CVector(_V1.X / _V2.X, _V1.Y / _V2.Y, _V1.Z / _V2.Z);
        }

        /// <summary>
        /// Overloaded multiplication operator for vector arithmetic
        /// </summary>
        /// <param name="_V">Walker vector</param>
        /// <param name="_D">Given value</param>
        /// <returns>Result vector</returns>
        public static CVector operator *(CVector _V, Double _D)
        {
            return new CVector(_V.X * _D, _V.Y * _D, _V.Z * _D);
        }

        /// <summary>
        /// Overloaded multiplication operator (specialised by reversed arguments) for vector arithmetic
        /// </summary>
        /// <param name="_D">Given value</param>
        /// <param name="_V">Walker vector</param>
        /// <returns>Result vector</returns>
        public static CVector operator *(Double _D, CVector _V)
        {
            return new CVector(_V.X * _D, _V.Y * _D, _V.Z * _D);
        }

        /// <summary>
        /// Overloaded division operator (specialised by reversed arguments) for vector arithmetic
        /// </summary>
        /// <param name="_V">Walker vector</param>
        /// <param name="_D">Given value</param>
        /// <returns>Result vector</returns>
        public static CVector operator /(CVector _V, Double _D)
        {
            return new CVector(_V.X / _D, _V.Y / _D, _V.Z / _D);
        }
    }
    #endregion // CVector class

    #region CPlots class

    /// <summary>
    /// Custom methods for creating plots of field and star data, including graph axes, etc.
    /// </summary>
    class CPlots
    {
        #region Private members

        static Graphics g; // Graphics object to draw on

        #endregion // Private members

        #region PlotStars method

        /// <summary>
        /// Marks a character centred at each star in a given list at the appropriate position on the given panel
        /// </summary>
        /// <param name="_pnl">Panel on which to draw</param>
        /// <param name="_lst">List of stars to mark</param>
        /// <param name="_clr">Marker colour</param>
        /// <param name="_c">Marker character</param>
        public static void PlotStars(Panel _pnl, List<CStar> _lst, Color _clr, char _c)
        {
            // Pending messages are processed first so that a queued repaint does not erase the
            // markers right after they are drawn.
            Application.DoEvents();

            // The shared static field is replaced on every call and disposed at the end. Drawing
            // is done on the UI thread with no other user of the field in between.
            g = _pnl.CreateGraphics();  // Grap a graphics object
            try
            {
                _pnl.BackColor = Color.Black;

                // Get size of station-marking character to be drawn
                SizeF sf = g.MeasureString(_c.ToString(), SystemFonts.DefaultFont);

                // Redefine coordinate scale so that origin is at the bottom-left of the panel, with y pointing upwards
                g.ScaleTransform(1.0F, -1.0F);
                // After the flip, y runs upward from the panel bottom, so star Y coordinates are
                // measured from the bottom of the image.
                g.TranslateTransform(0.0F, _pnl.DisplayRectangle.Height * -1);

                // Multiplicative factors linking stations' positional data ('_pnl.DisplayRectangle.Height' and '_pnl.DisplayRectangle.Width') to panel display co-ordinates
                double dLink_Y = (double)_pnl.DisplayRectangle.Height / (double)CfrmMain.CurrentFITS.DisplayHeight;
                double dLink_X = (double)_pnl.DisplayRectangle.Width / (double)CfrmMain.CurrentFITS.DisplayWidth;

                // Colour for each character
                Brush bsh = new SolidBrush(_clr);

                // Iterate through each station and marked its position on the given panel
                foreach (CStar starCurrent in _lst)
                {
                    // Draw character centred at station's position on map
                    g.DrawString(_c.ToString(), SystemFonts.DefaultFont, bsh, (float)((starCurrent.X * dLink_X) - (sf.Width / 2d)), (float)((starCurrent.Y * dLink_Y) - (sf.Height / 2d)));

                    Application.DoEvents();
                }
                bsh.Dispose();
            }
            finally
            {
                g.Dispose();
            }
        }

        /// <summary>
        /// Marks a target position on the source map
        /// </summary>
        /// <param name="_pnl">Target panel</param>
        /// <param name="g">Graphics object on which to mark target</param>
        /// <param name="p">Target position</param>
        public static void MarkTarget(Panel _pnl, Graphics g, Point p)
        {
            // Get size of target-marking character to be drawn
            SizeF sf = g.MeasureString("o", SystemFonts.DefaultFont);

            // Redefine coordinate scale so that origin is at the bottom-left of the source field, with y pointing upwards
            g.ScaleTransform(1.0F, -1.0F);
            g.TranslateTransform(0.0F, _pnl.DisplayRectangle.Height * -1);

            // Multiplicative factors linking stations' positional data (e.g. '_pnl.DisplayRectangle.Height') to source field display co-ordinates
            double dLink_Y = (double)_pnl.DisplayRectangle.Height / (double)CfrmMain.CurrentFITS.DisplayHeight;
            double dLink_X = (double)_pnl.DisplayRectangle.Width / (double)CfrmMain.CurrentFITS.DisplayWidth;

            g.DrawString("o", SystemFonts.DefaultFont, Brushes.Red, (float)(p.X * dLink_X - (sf.Width / 2d)), (float)(p.Y * dLink_Y - (sf.Height / 2d)));
        }

        #endregion // PlotStars method

        #region ClearPanel method

        /// <summary>
        /// Removes drawings from a given panel
        /// </summary>
        /// <param name="_pnl">Panel to clear</param>
        /// <param name="_bmp">Source image that was originally drawn on the panel</param>
        /// <param name="_frm">Parent form of the panel</param>
        /// <returns>Cleared panel</returns>
        public static Panel ClearPanel(Panel _pnl, Bitmap _bmp, Form _frm)
        {
            // Get panel location and size
            Size sz = _pnl.Size;
            Point pt = _pnl.Location;

            // Dispose given panel
            _pnl.Dispose();

            // Initialise 'cleared' panel
            Panel pnlLoc = new Panel();
            pnlLoc.Parent = _frm;
            // Stretch layout fills the panel with the bitmap, as DisplayFits does, so star
            // positions plotted on it land on their stars.
            pnlLoc.BackgroundImageLayout = ImageLayout.Stretch;

            // Apply given panel dimensions and position to 'cleared' panel
            pnlLoc.Size = sz;
            pnlLoc.Location = pt;

            // Draw bitmap on panel
            pnlLoc.BackgroundImage = _bmp;

            // Refresh panel
            pnlLoc.Refresh();

            return pnlLoc;
        }

        /// <summary>
        /// Get minimum and maximum values for the given magnitude pairs
        /// </summary>
        /// <param name="_grpData">Magnitude pairs</param>
        /// <param name="onlySelected">Only process selected magnitude pairs</param>
        /// <param name="iMinX">Minimum X (catalogue) magnitude</param>
        /// <param name="iMaxX">Maximum X (catalogue) magnitude</param>
        /// <param name="iMinY">Minimum Y (instrumental) magnitude</param>
        /// <param name="iMaxY">Maximum Y (instrumental) magnitude</param>
        public static void getRanges(List<CGraphData> _grpData, bool onlySelected, out int iMinX, out int iMaxX, out int iMinY, out int iMaxY)
        {
            // Min and Max throw on an empty sequence. At least one pair, or one selected pair when
            // onlySelected is set, must exist. The floor and ceiling widen the range to whole
            // magnitudes, so 10.3..14.6 becomes 10..15.
            if (!onlySelected)
            {
                iMinX = (int) Math.Floor(_grpData.Min(i => i.X));
                iMaxX = (int)Math.Ceiling(_grpData.Max(i => i.X));
                iMinY = (int)Math.Floor(_grpData.Min(i => i.Y));
                iMaxY = (int)Math.Ceiling(_grpData.Max(i => i.Y));
            }
            else
            {
                var query = new List<CGraphData>();
                foreach(CGraphData d in _grpData) if (d.Selected) query.Add(d);

                iMinX = (int)Math.Floor(query.Min(i => i.X));
                iMaxX = (int)Math.Ceiling(query.Max(i => i.X));
                iMinY = (int)Math.Floor(query.Min(i => i.Y));
                iMaxY = (int)Math.Ceiling(query.Max(i => i.Y));
            }
        }

        #endregion // ClearPanel method

        /// <summary>
        /// Plot a graph of the current magnitude pairs on the given panel (m_instrumental-m_catalogue)
        /// </summary>
        /// <param name="_pnl">Panel on which to draw</param>
        /// <param name="_grpData">Magnitude pairs to draw</param>
        /// <param name="scaleSelected">Scale graph display axes using the range of selected magnitude pairs only</param>
        /// <param name="sTitle">Graph title</param>
        /// <param name="dSlope">Best slope</param>
        /// <param name="dIntercept">Best intercept</param>
        public static void PlotMagPairs(Panel _pnl, List<CGraphData> _grpData, bool scaleSelected, string sTitle, double dSlope, double dIntercept)
        {
            Application.DoEvents();
            g = _pnl.CreateGraphics();
            try
            {
                // Clear panel surface
                g.Clear(Color.LightGray);
                _pnl.BackColor = Color.LightGray;

                // Panel parameters & constants
                Font fnt_normal = new Font(FontFamily.GenericMonospace, 8);
                Font fnt_large = new Font(FontFamily.GenericMonospace, 12);
                Font fnt_dashtext = new Font(FontFamily.GenericMonospace, 9);
                Font fnt_title = new Font(FontFamily.GenericMonospace, 16, FontStyle.Bold);

                // Construct the frame for the plotted display area
                int iTop = 60, iLeft = 50, iBottom = 50, iRight = 20; // Margins around the panel edges
                // The plot box sits inside fixed pixel margins and is inset one pixel so that its
                // border does not overlap the tick marks.
                Rectangle rctPlotArea = new Rectangle(iLeft + 1, iTop + 1, _pnl.Width - iLeft - iRight - 2, _pnl.Height - iTop - iBottom - 2);

                // Determine numbers to scale graph using only selected points if option ticked
                getRanges(_grpData, scaleSelected, out int xMin, out int xMax, out int yMin, out int yMax);

                int xD = xMax - xMin;
                int yD = yMax - yMin;
                g.FillRectangle(Brushes.White, rctPlotArea);
                g.DrawRectangle(Pens.Black, rctPlotArea);

                int xN, yN;
                // The number of ticks is one per whole magnitude when the span is under 10, and
                // otherwise always 11. For example, a span of 4 gives 5 ticks and a span of 23
                // gives 11. A span of zero gives one tick and a division by zero in the tick
                // spacing.
                if (xD < 10)
                  xN = xD + 1;
                else
                  xN = 11;
                if (yD < 10)
                  yN = yD + 1;
                else
                  yN = 11;

                double dMagLabel_X = rctPlotArea.Width / (double)(xN - 1); // Single x magnitude increment
                for (int iMagLabel = 1; iMagLabel <= xN; iMagLabel++)
                { // 11=number of labels we want on the axis
                  Point pt = new Point((int) (iLeft + (iMagLabel - 1) * dMagLabel_X), _pnl.Height - iBottom + 2);
                  g.DrawLine(Pens.Black, pt, new Point(pt.X, pt.Y + 5));
                }

                double dMagLabel_Y = rctPlotArea.Height / (double)(yN - 1); // Single y magnitude increment
                for (int iMagLabel = 1; iMagLabel <= yN; iMagLabel++)
                { // 11=number of labels we want on the axis
                    Point pt = new Point(iLeft, (int)(iTop + (iMagLabel - 1) * dMagLabel_Y));
                    g.DrawLine(Pens.Black, pt, new Point(pt.X - 5, pt.Y));
                }

                // Below a span of 10, every whole magnitude is labelled at its own tick. A span of
                // exactly 10 also gives 11 labels. Wider spans label 11 evenly spaced ticks with
                // truncated values: a span of 23 from xMin 5 gives 5, 7, 9, 11, 14 and so on.
                if (xD <= 10)
                    for (int i = xMin; i <= xMax; i++)
                    {
                        string strLabel = i.ToString().PadLeft(2);
                        SizeF sf = g.MeasureString(strLabel, fnt_normal);
                        g.DrawString(strLabel, fnt_normal, Brushes.Black, new Point((int)(iLeft + (i - xMin) * dMagLabel_X - sf.Width / 2), _pnl.Height - iBottom + 10));
                    }
                else
                {
                    int[] Temp = new int[xN];
                    for (int i = 1; i <= xN; i++)
                      Temp[i - 1] = (int)(xMin + (i - 1) * (xD / 10d));

                    for (int i = 1; i <= xN; i++)
                    {
                        string strLabel = Temp[i - 1].ToString().PadLeft(2);
                        SizeF sf = g.MeasureString(strLabel, fnt_normal);
                        g.DrawString(strLabel, fnt_normal, Brushes.Black, new Point((int)(iLeft + (i - 1) * dMagLabel_X - sf.Width / 2), _pnl.Height - iBottom + 10));
                    }
                }

                if (yD <= 10)
                    for (int i = yMin; i <= yMax; i++)
                    {
                      string strLabel = i.ToString().PadLeft(2);
                      SizeF sf = g.MeasureString(strLabel, fnt_normal);
                      // The y labels are positioned upward from the bottom margin in unflipped
                      // coordinates, so that the lowest magnitude sits at the bottom of the axis.
                      g.DrawString(strLabel, fnt_normal, Brushes.Black, new Point((int)(iLeft - 8 - sf.Width), (int)(_pnl.Height - iBottom - (i - yMin) * dMagLabel_Y - sf.Height / 2 + 3)));
                    }
                else
                {
                    int[] Temp = new int[yN];
                    for (int i = 1; i <= yN; i++)
                      Temp[i - 1] = (int)(yMin + (i - 1) * (yD / 10d));

                    for (int i = 1; i <= yN; i++)
                    {
                        string strLabel = Temp[i - 1].ToString().PadLeft(2);
                        SizeF sf = g.MeasureString(strLabel, fnt_normal);
                        g.DrawString(strLabel, fnt_normal, Brushes.Black, new Point((int)(iLeft - 8 - sf.Width), (int)(_pnl.Height - iBottom - (i - 1) * dMagLabel_Y - sf.Height / 2 + 3)));
                    }
                }
                // Write x and y axis labels
                float dXAxesLoc = (float)(iLeft + (_pnl.Width - iRight - iLeft) / 2d);
                SizeF sizeLabel_m = g.MeasureString("m", fnt_large), sizeLabel_s = g.MeasureString("instrumental", fnt_dashtext);
                float dLen = sizeLabel_m.Width + sizeLabel_s.Width - 2;
                g.DrawString("m", fnt_large, Brushes.Black               , new Point((int)(dXAxesLoc - (dLen / 2d)), _pnl.Height - iBottom + 25));
                g.DrawString("instrumental", fnt_dashtext, Brushes.Black , new Point((int)(dXAxesLoc - (dLen / 2d) + sizeLabel_m.Width - 2), _pnl.Height - iBottom + 28));

                float dYAxesLoc = (float)(iTop + (_pnl.Height - iBottom - iTop) / 2d);
                SizeF sizeCatalogue = g.MeasureString("catalogue", fnt_dashtext);
                dLen = sizeLabel_m.Width + sizeCatalogue.Width - 2;
                // The axis label is drawn in a frame rotated by -90 degrees, so its x coordinate
                // is negated to place it along the left edge. The rotation is undone right after
                // so that later drawing is unaffected.
                g.RotateTransform(-90);
                g.DrawString("m", fnt_large, Brushes.Black     , new Point((int)(dYAxesLoc + (dLen / 2d)) * -1, iLeft - 48));
                g.DrawString("catalogue", fnt_dashtext, Brushes.Black  , new Point((int)(dYAxesLoc + (dLen / 2d) - sizeLabel_m.Width + 2) * -1, iLeft - 42));
                g.RotateTransform(90);

                SizeF sizeLabelTitle = g.MeasureString(sTitle, fnt_title);
                g.DrawString(sTitle, fnt_title, Brushes.Black, new Point((int)(dXAxesLoc - (sizeLabelTitle.Width / 2d)), iTop - 40));

                // Produce legend
                g.DrawString("*", SystemFonts.DefaultFont, Brushes.Red, iLeft + 10, iTop + 30);
                g.DrawString("Magnitude pairs", fnt_normal, Brushes.Black, iLeft + 20, iTop + 25);
                // The legend gains a row for discarded points only when some pair is unselected,
                // and the box is resized to match.
                if (_grpData.Any(i => i.Selected == false))
                {
                    g.DrawString("*", SystemFonts.DefaultFont, Brushes.Blue, iLeft + 10, iTop + 45);
                    g.DrawString("Discarded magnitude pairs", fnt_normal, Brushes.Black, iLeft + 20, iTop + 40);
                    g.DrawString("-", SystemFonts.DefaultFont, Brushes.Black, iLeft + 10, iTop + 55);
                    g.DrawString("Weighted least squares fit", fnt_normal, Brushes.Black, iLeft + 20, iTop + 55);
                    g.DrawRectangle(Pens.Black, iLeft + 5, iTop + 20, 195, 55);
                }
                else
                {
                    g.DrawString("-", SystemFonts.DefaultFont, Brushes.Black, iLeft + 10, iTop + 40);
                    g.DrawString("Weighted least squares fit", fnt_normal, Brushes.Black, iLeft + 20, iTop + 40);
                    g.DrawRectangle(Pens.Black, iLeft + 5, iTop + 20, 195, 40);
                }

                string strEqn = "y = " + dSlope.ToString("F2") + "x ";
                // The sign is written separately and the magnitude of the intercept is printed, so
                // a negative intercept appears as "- 1.23" rather than "+ -1.23".
                if (dIntercept < 0) strEqn += "- "; else strEqn += "+ ";
                strEqn += Math.Abs(dIntercept).ToString("F2");
                g.DrawString(strEqn, fnt_normal, Brushes.Black, iLeft + 10, iTop + 80);

                // Draw Best Fit Line
                g.ScaleTransform(1.0F, -1.0F);
                g.TranslateTransform(0.0F, _pnl.Height * -1);

                // Get size of magnitude data point in legend to be drawn
                SizeF sfMark = g.MeasureString("*", SystemFonts.DefaultFont);

                int iDisplayWidth = _pnl.Width - iLeft - iRight;
                int iDisplayHeight = _pnl.Height - iTop - iBottom;
                // xD or yD is zero when every point in range shares one whole magnitude on that
                // axis. The division then gives an infinite step and the pixel positions computed
                // from it are not meaningful.
                double dMagStep_X = iDisplayWidth * 1d / xD; // Single x magnitude increment
                double dMagStep_Y = iDisplayHeight * 1d / yD; // Single y magnitude increment
                foreach (CGraphData dataPoint in _grpData)
                { // Display all magnitude pairs
                  // Points outside the ranges are skipped, not clamped. That only matters when the
                  // ranges come from the selected points alone, since unselected points may then
                  // fall outside them.
                  if (dataPoint.X >= xMin && dataPoint.X <= xMax && dataPoint.Y >= yMin && dataPoint.Y <= yMax) { // Within our graph's range
                    int iDrawPos_X = (int)((dataPoint.X - xMin) * dMagStep_X + iLeft);
                    // Because of the y flip applied above, this counts up from the bottom margin.
                    // A larger y magnitude is drawn higher on the panel.
                    int iDrawPos_Y = (int)((dataPoint.Y - yMin) * dMagStep_Y + iBottom);
                    Point pt = new Point(iDrawPos_X, iDrawPos_Y);
                    if (dataPoint.Selected)
                        g.DrawString("*", SystemFonts.DefaultFont, Brushes.Red, new Point((int) (pt.X - (sfMark.Width / 2d)), (int) (pt.Y - (sfMark.Height / 2d))));
                    else
                        g.DrawString("*", SystemFonts.DefaultFont, Brushes.Blue, new Point((int) (pt.X - (sfMark.Width / 2d)), (int) (pt.Y - (sfMark.Height / 2d))));
                  }
                }

                // Determine point of intersection of straight line with x=xMinLim and x=xMaxLim
                bool fSlopePos_xMinIntersect = false, fSlopePos_xMaxIntersect = false, fSlopePos_yMinIntersect = false, fSlopePos_yMaxIntersect = false;
                Point pt_PosSlopeLine_Start = new Point(0, 0), pt_PosSlopeLine_End = new Point(0, 0);
                // The fit line y = dSlope*x + dIntercept is clipped to the plot box by testing
                // where it crosses each of its four edges (x=xMin, x=xMax, y=yMin, y=yMax). A
                // crossing counts only if it lies within the other axis's range. For example, with
                // slope 1, intercept 0 and ranges x 10..15, y 12..20, the line meets x=xMin at
                // y=10 (outside) and x=xMax at y=15 (inside). It meets y=yMin at x=12 (inside) and
                // y=yMax at x=20 (outside), so it runs from (12,12) to (15,15).
                if (dSlope * xMin + dIntercept >= yMin && dSlope * xMin + dIntercept <= yMax) fSlopePos_xMinIntersect = true;
                if (dSlope * xMax + dIntercept >= yMin && dSlope * xMax + dIntercept <= yMax) fSlopePos_xMaxIntersect = true;
                // These two tests divide by dSlope. With a slope of zero the quotient is infinite
                // or NaN, so neither comparison holds and only the x-edge crossings can place the
                // line.
                if ((yMin - dIntercept) / dSlope >= xMin && (yMin - dIntercept) / dSlope <= xMax) fSlopePos_yMinIntersect = true;
                if ((yMax - dIntercept) / dSlope >= xMin && (yMax - dIntercept) / dSlope <= xMax) fSlopePos_yMaxIntersect = true;

                // Each end is converted from magnitudes to panel pixels with the same scale and
                // origin as the data points, in the flipped y-up frame. The "1" variants are the
                // crossings with the y=yMin and y=yMax edges, where the pixel y is fixed at the
                // bottom or top edge of the plot.
                int iStart_X = iLeft, iStart_Y = (int)((dSlope * xMin + dIntercept - yMin) * dMagStep_Y + iBottom), iStart_X1 = (int)(((yMin - dIntercept) / dSlope - xMin) * dMagStep_X + iLeft), iStart_Y1 = iBottom;
                int iEnd_X = _pnl.Width - iRight, iEnd_Y = (int)((dSlope * xMax + dIntercept - yMin) * dMagStep_Y + iBottom), iEnd_X1 = (int)(((yMax - dIntercept) / dSlope - xMin) * dMagStep_X + iLeft), iEnd_Y1 = _pnl.Height - iTop;

                // The start is taken from the first crossing in the order xMin, yMin, xMax, yMax,
                // and the end from the next one found. When the line passes exactly through a
                // corner, two edges report the same point, and the end can coincide with the
                // start.
                if (fSlopePos_xMinIntersect)
                {
                  pt_PosSlopeLine_Start.X = iStart_X; pt_PosSlopeLine_Start.Y = iStart_Y;
                  if (fSlopePos_yMinIntersect)
                  {
                    pt_PosSlopeLine_End.X = iStart_X1; pt_PosSlopeLine_End.Y = iStart_Y1;
                  }
                  else if (fSlopePos_xMaxIntersect)
                  {
                    pt_PosSlopeLine_End.X = iEnd_X; pt_PosSlopeLine_End.Y = iEnd_Y;
                  }
                  else if (fSlopePos_yMaxIntersect)
                  {
                    pt_PosSlopeLine_End.X = iEnd_X1; pt_PosSlopeLine_End.Y = iEnd_Y1;
                  }
                }
                else if (fSlopePos_yMinIntersect)
                {
                  pt_PosSlopeLine_Start.X = iStart_X1; pt_PosSlopeLine_Start.Y = iStart_Y1;
                  if (fSlopePos_xMaxIntersect)
                  {
                    pt_PosSlopeLine_End.X = iEnd_X; pt_PosSlopeLine_End.Y = iEnd_Y;
                  }
                  else if (fSlopePos_yMaxIntersect)
                  {
                    pt_PosSlopeLine_End.X = iEnd_X1; pt_PosSlopeLine_End.Y = iEnd_Y1;
                  }
                }
                else if (fSlopePos_xMaxIntersect)
                {
                  pt_PosSlopeLine_Start.X = iEnd_X; pt_PosSlopeLine_Start.Y = iEnd_Y;
                  if (fSlopePos_yMaxIntersect)
                  {
                    pt_PosSlopeLine_End.X = iEnd_X1; pt_PosSlopeLine_End.Y = iEnd_Y1;
                  }
                }
                else if (fSlopePos_yMaxIntersect)
                {
                  // Only the yMax edge is crossed here, so the end stays at (0,0) and the line is
                  // drawn from that edge to the panel origin.
                  pt_PosSlopeLine_Start.X = iEnd_X1; pt_PosSlopeLine_Start.Y = iEnd_Y1;
                }

                // This nudges the end one pixel right and the start one pixel down in the flipped
                // frame before drawing.
                pt_PosSlopeLine_End.X = pt_PosSlopeLine_End.X + 1; pt_PosSlopeLine_Start.Y = pt_PosSlopeLine_Start.Y - 1;
                g.DrawLine(Pens.Black, pt_PosSlopeLine_Start, pt_PosSlopeLine_End);
                fnt_normal.Dispose(); fnt_large.Dispose(); fnt_dashtext.Dispose(); fnt_title.Dispose();
            }
            finally
            {
                g.Dispose();
            }
        }
    }
    #endregion // CPlots class

    #region CStar class

    /// <summary>
    /// Simple class for the storage of data on each star, to be fetched from the VSX catalogue for each field
    /// </summary>
    public class CStar
    {
        public class CMagnitude
        {
            string strMagName;
            double dMagValue, dMagError;

            public string MagName
            {
                get
                {
                    return strMagName;
                }
                set
                {
                    strMagName = value;
                }
            }

            public double MagValue
            {
                get
                {
                    return dMagValue;
                }
                set
                {
                    dMagValue = value;
                }
            }

            public double MagError
            {
                get
                {
                    return dMagError;
                }
                set
                {
                    dMagError = value;
                }
            }

            public CMagnitude(string _sName, double _dValue, double _dError)
            {
                MagName = _sName;
                MagValue = _dValue;
                MagError = _dError;
            }
        }

        string strID;
        double dX, dY;
        CMagnitude[] Mag;

        public string ID
        {
            get
            {
                return strID;
            }
            set
            {
                strID = value;
            }
        }

        public double X
        {
            get
            {
                return dX;
            }
            set
            {
                dX = value;
            }
        }

        public double Y
        {
            get
            {
                return dY;
            }
            set
            {
                dY = value;
            }
        }

        public CMagnitude[] M
        {
            get
            {
                return Mag;
            }
            set
            {
                Mag = value;
            }
        }

        /// <summary>
        /// The ID is left null by this constructor.
        /// </summary>
        public CStar(double _X, double _Y, CMagnitude[] _M)
        {
            X = _X;
            Y = _Y;
            M = _M;
        }

        public CStar(double _X, double _Y, CMagnitude[] _M, string _ID)
        {
            X = _X;
            Y = _Y;
            M = _M;
            ID = _ID;
        }
    }
    #endregion // CStar class

    #region GraphSelectEvent class

    /// <summary>
    /// Used to send graph selection results to parent form
    /// </summary>
    public class GraphSelectEvent : EventArgs
    {
        private List<CGraphData> data;

        public List<CGraphData> SelectedPoints
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }

        public GraphSelectEvent(List<CGraphData> _data)
        {
            this.SelectedPoints = _data;
        }
    }
    #endregion // GraphSelectEvent class
}
