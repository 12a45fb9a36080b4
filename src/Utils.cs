using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

// The other classes utilize a set of utilities embedded in the Utils library. 
//This keeps the overall package neat and reduces the size of code in the other classes. 
//It converts between sexagesimal strings and seconds, between sky and pixel positions, 
//fits and applies coordinate transforms, matches stars, calculating the distance between stars and a few more tasks.
namespace AutoCal
{
    class Utils
    {
        #region String Conversion

        // Converts a sexigesimal string to decimal seconds
        public static double RA_DecToSec_ArcSec(string _sInput)
        {
            // Expects three colon-separated fields; a leading '-' on the first field negates the
            // whole value. Fewer fields or an empty first field throw.
            string[] sDividedString = _sInput.Split(':');

            if (sDividedString[0][0] == '-')
                return (double.Parse(sDividedString[0].Substring(1)) * 3600.0 + double.Parse(sDividedString[1]) * 60.0 + double.Parse(sDividedString[2])) * -1.0;
            else
                return double.Parse(sDividedString[0]) * 3600.0 + double.Parse(sDividedString[1]) * 60.0 + double.Parse(sDividedString[2]);
        }

        // Converts decimal seconds to a sexigesimal string
        public static string Sec_ArcSecToRA_Dec(double _dInput, bool _isNumber)
        {
            string[] sSpltString = new string[3];
            string sSign;

            // The sign is taken from the text form so it is restored after the fields are built
            // from the absolute value.
            sSign = _dInput.ToString()[0] == '-' ? "-" : "";
            _dInput = Math.Abs(_dInput);

            if (_isNumber)
            {
                sSpltString[0] = ((int)(_dInput / 3600.0)).ToString();
                // The integer hours are re-parsed from the string so that the minutes and seconds
                // come from the same truncated value. For example, 3725.5 gives 1, 2 and 5.5.
                sSpltString[1] = ((int)(_dInput - int.Parse(sSpltString[0]) * 3600) / 60).ToString();
                sSpltString[2] = (_dInput - 3600 * int.Parse(sSpltString[0]) - 60 * int.Parse(sSpltString[1])).ToString();
            }
            else
            {
                // Zero-padded form, for example 01:02:05.5. Rounding to the tenth first carries
                // 59.97 s into the next minute rather than printing 60.0.
                _dInput = Math.Round(_dInput, 1);
                sSpltString[0] = ((int)(_dInput / 3600.0)).ToString("00");
                sSpltString[1] = ((int)(_dInput - int.Parse(sSpltString[0]) * 3600) / 60).ToString("00");
                sSpltString[2] = (_dInput - 3600 * int.Parse(sSpltString[0]) - 60 * int.Parse(sSpltString[1])).ToString("00.0");
            }

            return sSign + sSpltString[0] + ":" + sSpltString[1] + ":" + sSpltString[2];
        }
        #endregion

        #region RA_Dec_X_Y functions

        // Converts RA and Dec position to coordinates using the initialised 
        // FITS variables. Image is assumed to be the current FITS image. 
        // _RA and _Dec should be in decimal seconds.
        public static void RA_DecToXY(double _RA, double _Dec, out double _dX, out double _dY)
        {
            CFits currFITS = CfrmMain.CurrentFITS;
            double dDecAngle = _Dec / 3600.0;

            // The RA seconds are multiplied by 15 to give arcseconds, then scaled by cos(Dec) so
            // that sky offsets become pixels on the plate scale.
            _dX = currFITS.CentrePixX + ((_RA - currFITS.RA_sec) * 15 * Math.Cos(dDecAngle * Math.PI / 180.0)) / currFITS.PlateScale;
            _dY = currFITS.CentrePixY + (_Dec - currFITS.Dec_arcsec) / currFITS.PlateScale;
        }

        // Converts coordinates to RA and Dec position using the initialised 
        // FITS variables. Image is assumed to be the current FITS image. 
        // _RA and _Dec should be in decimal seconds.
        public static void XY_ToRA_Dec(double _dX, double _dY, out double _RA, out double _Dec)
        {
            CFits currFITS = CfrmMain.CurrentFITS;
            // Inverse of RA_DecToXY, but it uses the image's DecAngle for the cosine rather than
            // the star's own Dec.
            _RA = ((_dX - currFITS.CentrePixX) * currFITS.PlateScale) / (15.0 * Math.Cos(currFITS.DecAngle * Math.PI / 180.0)) + currFITS.RA_sec;
            _Dec = (_dY - currFITS.CentrePixY) * currFITS.PlateScale + currFITS.Dec_arcsec;
        }
        #endregion

        // Get the distance of star _s1 from star _s2
        public static double StarDistance(CStar _s1, CStar _s2)
        {
            return Math.Sqrt((_s1.X - _s2.X) * (_s1.X - _s2.X) + (_s1.Y - _s2.Y) * (_s1.Y - _s2.Y));
        }

        //Uses least squares algorithm to obtain constants A, B, C, D to map the contro points
        public static double[] LeastSquares(List<CStar> _Reference, List<CStar> _Transform)
        {
            double n;
            double sum1, sum2, sum3, sum4;
            double sum5, sum6, sum7, sum8;
            double sum9, sum10;
            double a, b, c, d;

            // The two lists are paired by index and must be at least as long as _Reference.
            n = _Reference.Count;
            sum1 = sum2 = sum3 = sum4 = 0;
            sum5 = sum6 = sum7 = sum8 = 0;
            sum9 = sum10 = 0;

            for (int i = 0; i < n; i++)
            {
                sum1 += _Reference[i].X;
                sum2 += _Transform[i].X;
                sum3 += _Reference[i].Y;
                sum4 += _Transform[i].Y;
                sum5 += _Transform[i].X * _Transform[i].X;
                sum6 += _Transform[i].Y * _Transform[i].Y;
                sum7 += _Reference[i].X * _Transform[i].X;
                sum8 += _Reference[i].Y * _Transform[i].Y;
                sum9 += _Reference[i].X * _Transform[i].Y;
                sum10 += _Reference[i].Y * _Transform[i].X;
            }
            // Closed-form least squares for a rotation, scale and shift: x' = a + c·x − d·y and y'
            // = b + c·y + d·x. Identical or too few points make this divisor zero.
            double div1 = (n * (sum5 + sum6) - sum2 * sum2 - sum4 * sum4);
            a = (sum1 * (sum5 + sum6) - sum2 * (sum7 + sum8) + sum4 * (sum10 - sum9)) / div1;
            b = (sum3 * (sum5 + sum6) - sum4 * (sum7 + sum8) - sum2 * (sum10 - sum9)) / div1;
            c = (n * (sum7 + sum8) - sum1 * sum2 - sum3 * sum4) / div1;
            d = (n * (sum10 - sum9) + sum1 * sum4 - sum2 * sum3) / div1;

            return new double[4] { a, b, c, d };
        }

        //Transform the Star coordinates according to mapping to the registered system
        public static List<CStar> Transform(List<CStar> _lstInput, double[] _Coeff)
        {
            // Create a temporary List of Stars
            List<CStar> lstTemp = new List<CStar>();

            double dA = _Coeff[0];
            double dB = _Coeff[1];
            double dC = _Coeff[2];
            double dD = _Coeff[3];

            // Applies the LeastSquares coefficients in the same order, keeping magnitude and ID.
            foreach (CStar i in _lstInput)
                lstTemp.Add(new CStar(dA + dC * i.X - dD * i.Y, dB + dC * i.Y + dD * i.X, i.M, i.ID));

            return lstTemp;
        }

        //Matches the previous registered array of stars to the array of stars you want matched--part of autotransform
        public static List<int[]> MatchStars(List<CStar> _List1, List<CStar> _List2, double _dMaxDist, int _iMagIndex)
        {
            // Create a temporary list of candidate star lists
            List<List<CStar>> tempStarList = new List<List<CStar>>();

            // Create a temporary list of matched ID pairs
            List<int[]> tempPairList = new List<int[]>();

            // Create Star lists
            foreach (CStar star1 in _List1)
            {
                List<CStar> storeList = new List<CStar>();

                foreach (CStar star2 in _List2)
                {
                    // All stars in _List2 within _dMaxDist become candidates for each star in
                    // _List1.
                    if (Utils.StarDistance(star1, star2) <= _dMaxDist)
                        storeList.Add(star2);
                }
                tempStarList.Add(storeList);
            }

            // Now that all the arrays are created.
            // One to one matching that requires determining the median
            // and comparing subsequent medians to corrrespond best median
            List<double> diffx = new List<double>();
            List<double> diffy = new List<double>();
            List<double> diffz = new List<double>();
            int onetoone = 0;
            double medianx = 0;
            double mediany = 0;
            double medianz = 0;
            for (int i = 0; i < tempStarList.Count; i++)
            {
                if (tempStarList[i].Count == 1)
                {
                    CStar star1 = _List1[i];
                    CStar star2 = tempStarList[i][0];
                    onetoone++;
                    diffx.Add(star1.X - star2.X);
                    diffy.Add(star1.Y - star2.Y);
                    diffz.Add((star1.M[0].MagValue - star2.M[_iMagIndex].MagValue));
                    tempPairList.Add(new int[] 
                    { 
                        int.Parse(star1.ID), 
                        int.Parse(star2.ID) 
                    });
                }
                // Running medians of the offsets from unambiguous matches. Once the loop finishes
                // they cover every single-candidate star.
                diffx.Sort();
                diffy.Sort();
                diffz.Sort();
                if (onetoone > 0)
                {
                    // Upper median: with 4 entries it takes index 2.
                    medianx = diffx[onetoone / 2];
                    mediany = diffy[onetoone / 2];
                    medianz = diffz[onetoone / 2];
                }
            }

            int multipleCount = 0;
            for (int i = 0; i < tempStarList.Count; i++)
            {
                if (tempStarList[i].Count > 1)
                {
                    multipleCount++;
                    CStar star1 = _List1[i];
                    double bestdist = 0;
                    CStar beststar = null;
                    for (int j = 0; j < tempStarList[i].Count; j++)
                    {
                        CStar star2 = tempStarList[i][j];
                        // Among several candidates, picks the one whose X, Y and magnitude offsets
                        // lie closest to the median offset, so that a systematic shift is not
                        // penalised.
                        double diffdist = Math.Sqrt((star1.X - star2.X - medianx) * (star1.X - star2.X - medianx) + (star1.Y - star2.Y - mediany) * (star1.Y - star2.Y - mediany) + (star1.M[0].MagValue - star2.M[_iMagIndex].MagValue - medianz) * (star1.M[0].MagValue - star2.M[_iMagIndex].MagValue - medianz));
                        if (j == 0)
                        {
                            bestdist = diffdist;
                            beststar = new CStar(star2.X, star2.Y, star2.M, star2.ID);
                        }
                        else
                        {
                            if (diffdist < bestdist)
                            {
                                bestdist = diffdist;
                                beststar = new CStar(star2.X, star2.Y, star2.M, star2.ID);
                            }
                        }
                    }

                    tempPairList.Add(new int[] 
                    { 
                        int.Parse(star1.ID), 
                        int.Parse(beststar.ID)
                    });
                }
            }

            int noMatch = _List1.Count - onetoone - multipleCount;
            MessageBox.Show("No Matches : " + noMatch + " 1 Match : " + onetoone + " Multiple Matches : " + multipleCount);
            return tempPairList;
        }

        // Overloaded function
        //Matches the previous registered array of stars to the array of stars you want matched
        public static List<int[]> MatchStars(List<CStar> _List1, List<CStar> _List2, double _dMaxDist)
        {
            // Create a temporary list of matched index pairs
            List<int[]> tempPairList = new List<int[]>();
            List<CStar> storeList = new List<CStar>();

            foreach (CStar i in _List2)
                storeList.Add(new CStar(i.X, i.Y, i.M));

            foreach (CStar star1 in _List1)
            {
                // Mutual nearest neighbour: a pair is accepted only when each star is the closest
                // to the other.
                double dMinDistance = storeList.Min(t => Utils.StarDistance(star1, t));
                // Get the positions
                int iPos1 = _List2.FindIndex(t => Utils.StarDistance(star1, t) == dMinDistance);

                CStar star2 = _List2[iPos1];
                double dMinDistance2 = _List1.Min(t => Utils.StarDistance(t, star2));
                int iPos2 = _List1.FindIndex(t => Utils.StarDistance(t, star2) == dMinDistance2);

                bool isWithinMaxDist = dMinDistance < _dMaxDist;

                // Uses the index of star1 within _List1, which matches iPos2 only for mutual
                // closest pairs.
                if (iPos2 == _List1.IndexOf(star1))
                {
                    // The returned pair holds indices, not IDs, and is recorded only inside
                    // _dMaxDist.
                    storeList.Remove(star2);
                    if (isWithinMaxDist)
                        tempPairList.Add(new int[] { iPos2, iPos1 });
                }
            }
            return tempPairList;
        }

        #region Calculate Auto Calibration
        // Calculates the variables required for autocal
        public static void CalculateAutoCal(List<CGraphData> grpData, out double dSlope, out double dIntercept)
        {
            double s1 = 0, sX = 0, sXX = 0, sY = 0, sXY = 0;

            foreach (CGraphData i in grpData)
            {
                if (i.Selected)
                {
                    double dWeight = i.Weight;
                    double dX = i.X;
                    double dY = i.Y;

                    s1 += dWeight;
                    sX += dX * dWeight;
                    sXX += dX * dX * dWeight;
                    sY += dY * dWeight;
                    sXY += dX * dY * dWeight;
                }
            }
            // Weighted linear regression over selected points only. With no points, one point, or
            // all points at the same X, the denominator is zero.
            double dD = 1 / (s1 * sXX - sX * sX);
            dSlope = dD * (s1 * sXY - sX * sY);
            dIntercept = dD * (sXX * sY - sX * sXY);
        }
        #endregion

        #region Calculate Average and Standard Deviation

        // Gets the average magnitude and its standard deviation
        public static void AveStDevMag(List<CStar> _lstStar, int _iMagIndex, out double dAve, out double dStDev)
        {
            // Population standard deviation, dividing by N. An empty list throws.
            dAve = _lstStar.Average(i => i.M[_iMagIndex].MagValue);
            dStDev = 0;

            foreach (CStar i in _lstStar)
                dStDev += Math.Pow(i.M[_iMagIndex].MagValue - dAve, 2);

            dStDev = Math.Sqrt(dStDev / _lstStar.Count);
        }

        // Gets the average residual from the fitted line and its standard deviation
        public static void AveStDevMagPair(List<CGraphData> _lstInput, double _dIntercept, double _dSlope, out double dAve, out double dStDev)
        {
            // Create a temporary list of selected graph points
            List<CGraphData> lstTempResidual;

            lstTempResidual = _lstInput.FindAll(i => i.Selected);
            // Uses absolute residuals, so the result is the mean absolute deviation from the line
            // and the spread around that mean. Both are NaN when nothing is selected.
            dAve = lstTempResidual.Select(i => Math.Abs(i.Y - _dSlope * i.X - _dIntercept)).DefaultIfEmpty(double.NaN).Average();
            dStDev = 0;

            foreach (CGraphData i in lstTempResidual)
                dStDev += Math.Pow(Math.Abs(i.Y - _dSlope * i.X - _dIntercept) - dAve, 2);

            dStDev = Math.Sqrt(dStDev / lstTempResidual.Count);
        }
        #endregion
    }
}
