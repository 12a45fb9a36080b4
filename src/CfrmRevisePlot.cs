using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AutoCal
{
        public partial class CfrmRevisePlot : Form
            {
            /// <summary>
            /// The magnitude pairs that a new LinearGraph starts from.
            /// </summary>
            public static List<CGraphData> GraphData;

            public CfrmRevisePlot(List<CGraphData> _GraphData, double _dMu, double _dSigma, double _dCalibratedMag, double _dError)
                {
                GraphData = _GraphData;                                           //Before InitializeComponent, so that its graph shows these pairs
                InitializeComponent();
                this.Size = PreferredSize;

                // These labels keep the figures passed in, while UpdateLabels sets the revised
                // ones from the graph.
                lblMuSigmaOriginal.Text = "µ=" + _dMu.ToString("F2") + ", σ=" + _dSigma.ToString("F2");
                lblTargetMOriginal.Text = _dCalibratedMag.ToString("F2") + " ± " + _dError.ToString("F2");

                chkOptions_CheckedChanged(null, null);                           //The graph takes the options the boxes show
                UpdateLabels();
                }

            /// <summary>
            /// Shows the revised fit of the graph; the graph calls it after each update.
            /// </summary>
            public void UpdateLabels()
                {
                // The sign is written apart from the absolute value, so an intercept of -3.456
                // shows as "- 3.46", not "+ -3.46".
                lblFit.Text = "y = " + ctrGraph.Slope.ToString("F2") + "x " + (ctrGraph.Intercept < 0 ? "- " : "+ ") + Math.Abs(ctrGraph.Intercept).ToString("F2") + "  (R² = " + ctrGraph.Rsq.ToString("F2") + ")";
                lblMuSigma.Text = "µ=" + ctrGraph.Mu.ToString("F2") + ", σ=" + ctrGraph.Sigma.ToString("F2");
                lblTargetM.Text = ctrGraph.CalibratedMag.ToString("F2") + " ± " + ctrGraph.Error.ToString("F2");
                }

            /// <summary>
            /// The constructor also calls this with null sender and arguments, so it must not read
            /// them.
            /// </summary>
            private void chkOptions_CheckedChanged(object sender, EventArgs e)
                {
                ctrGraph.PlotSelected = chkPlotSelected.Checked;
                ctrGraph.ScaleSelected = chkScaleSelected.Checked;
                ctrGraph.GridLines = chkGridLines.Checked;
                ctrGraph.UpdatePlot();
                ctrGraph.Invalidate();
                }

            /// <summary>
            /// Deselects the pairs further from the fit than the given number of sigma.
            /// </summary>
            private void btnRemoveSigma_Click(object sender, EventArgs e)
                {
                // The cut is in magnitudes: 2 in the box with a graph sigma of 0.15 deselects
                // pairs more than 0.30 off the fit.
                ctrGraph.RemoveSigma((double)nudSigma.Value * ctrGraph.Sigma);
                ctrGraph.UpdatePlot();
                ctrGraph.Invalidate();
                }
        }
}
