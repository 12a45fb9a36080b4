/*
 * Estimates a 95 percent t-scaled uncertainty of a weighted straight-line fit at a target X value.
 * EstimateError keeps only the selected points and calls GenerateMatrices, which fills the static
 * matrices. It then computes the weighted residual variance and the standard error of the fitted
 * value, and multiplies it by a t value read from a table file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace AutoCal
{
    class CErrorEstimation
    {
        /// <summary>
        /// Shared state between the two methods; every GenerateMatrices call overwrites all five.
        /// </summary>
        static CMatrix X;
        static CMatrix Xt;
        static CMatrix W;
        static CMatrix Xi;
        static CMatrix Xit;

        public static double EstimateError(List<CGraphData> _lstGrph, double _dTargetMag, double _dSlope, double _dIntercept)
        {
            List<CGraphData> lstGraph = _lstGrph.FindAll(i => i.Selected);

            int iN = lstGraph.Count;
            // Two degrees of freedom go to the slope and intercept, so fewer than three selected
            // points leave none for an error estimate.
            int iDF = iN - 2;
            if (iDF < 1)
                return double.NaN;
            double dT = 0;
            // Fills the static matrices that the prediction variance below reads.
            GenerateMatrices(lstGraph, _dTargetMag);

            double dSumRes = 0;
            for (int iter = 0; iter < iN; iter++)
                dSumRes += Math.Pow(Math.Sqrt(lstGraph[iter].Weight) * lstGraph[iter].Y
                    - Math.Sqrt(lstGraph[iter].Weight) * (_dIntercept + _dSlope * lstGraph[iter].X), 2);

            // Weighted residual sum of squares divided by the degrees of freedom gives the
            // residual variance.
            double dRMSE = dSumRes / iDF;
            // The row (1, target) times (X'WX)^-1 times its transpose, scaled by the residual
            // variance, is the variance of the fitted value at the target.
            double dR = Math.Sqrt((Xit * CMatrix.Invert(Xt * W * X) * Xi).Data[0, 0] * dRMSE);

            using (StreamReader sr = new StreamReader(Application.StartupPath + "\\Ttables\\95percent.txt"))
            {
                double t1 = 0; double t2 = 0; 
                int k = 0;
                // Rows pair a degrees-of-freedom count with a t value. An exact match or the
                // file's last row is used directly. If the count is skipped, the two neighbouring
                // rows are averaged; with rows 30 and 40 and iDF 35, their mean is used.
                while (!(k >= iDF || sr.EndOfStream))
                {
                    string[] line = sr.ReadLine().Split('\t');
                    k = int.Parse(line[0]);
                    t2 = t1;
                    t1 = double.Parse(line[1]);
                    if (k == iDF || sr.EndOfStream)
                        dT = t1;
                    else if (k > iDF)
                        dT = ((t1 + t2) / 2);
                }
            }

            return Math.Round(dR * dT, 2);
        }

        public static void GenerateMatrices(List<CGraphData> _lstGrph, double _dTargetMag)
        {
            int iN = _lstGrph.Count;
            double[,] temp = new double[iN, 2];

            //Generate X - matrix
            for (int t = 0; t < iN; t++)
            {
                temp[t, 0] = 1;
                temp[t, 1] = _lstGrph[t].X;
            }

            X = new CMatrix(temp);
            Xt = CMatrix.Transpose(X);

            //Generate W - matrix
            W = new CMatrix(new double[iN, iN]);
            for (int t = 0; t < iN; t++)
                W.Data[t, t] = _lstGrph[t].Weight;

            //Generate Xi - matrix
            temp = new double[2, 1];
            temp[0, 0] = 1;
            temp[1, 0] = _dTargetMag;
            Xi = new CMatrix(temp);

            temp = new double[1, 2];
            temp[0, 0] = 1;
            temp[0, 1] = _dTargetMag;
            Xit = new CMatrix(temp);
        }
        
    }
}
