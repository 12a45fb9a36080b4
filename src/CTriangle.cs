using System;
using System.Collections.Generic;
using System.Linq;

namespace AutoCal
{
    /// <summary>
    /// Class which stores a triangle with 3 CStars in it
    /// </summary>
    public class CTriangle
    {
        /// <summary>
        /// Stores the first point, or white star
        /// </summary>
        CStar m_V1;
        /// <summary>
        /// Stores the second point, or secondary white star
        /// </summary>
        CStar m_V2;
        /// <summary>
        /// Stores the last point, blue star
        /// </summary>
        CStar m_V3;
        /// <summary>
        /// Stores the logarithm of the perimeter of the triangle
        /// </summary>
        double m_dPerimLog;
        /// <summary>
        /// pointed clockwise stores "c", else "a" anticlockwise and "s" if streight line.
        /// </summary>
        char m_cOrient;
        /// <summary>
        /// Stores the "k" value found by finding AB/BC.
        /// </summary>
        double m_dRatio;
        /// <summary>
        /// The tolerance of the ratio.
        /// </summary>
        double m_dRatioTol;
        /// <summary>
        /// Stores the cosine of the internal angle at V1.
        /// </summary>
        double m_dCosValue1;
        /// <summary>
        /// Stores the tolerance of the angle at V1.
        /// </summary>
        double m_dCosValue1Tol;

        public CStar V1 { get { return m_V1; } set { m_V1 = value; } }
        public CStar V2 { get { return m_V2; } set { m_V2 = value; } }
        public CStar V3 { get { return m_V3; } set { m_V3 = value; } }
        public double LogPerimeter { get { return m_dPerimLog; } set { m_dPerimLog = value; } }
        public char Orientation { get { return m_cOrient; } set { m_cOrient = value; } }
        public double Ratio { get { return m_dRatio; } set { m_dRatio = value; } }
        public double ToleranceRatio { get { return m_dRatioTol; } set { m_dRatioTol = value; } }
        public double CosV1 { get { return m_dCosValue1; } set { m_dCosValue1 = value; } }
        public double ToleranceCosV1 { get { return m_dCosValue1Tol; } set { m_dCosValue1Tol = value; } }

        /// <summary>
        /// This method takes in 3 CStars and sets the trianlge vertices accordingly.
        /// </summary>
        public CTriangle(CStar _s1, CStar _s2, CStar _s3)
        {
            V1 = _s1;
            V2 = _s2;
            V3 = _s3;
        }

        /// <summary>
        /// Method to generate triangles for a certain list
        /// </summary>
        public static List<CTriangle> GenerateTriangles(List<CStar> _InputStarList)
        {
            List<CTriangle> lstTriList = new List<CTriangle>();

            int iNumStars = _InputStarList.Count; //number of stars

            // Max and Min throw on an empty list; fewer than three stars give an empty result.
            double dXSize = (_InputStarList.Max(i => i.X) - _InputStarList.Min(i => i.X));
            double dYSize = (_InputStarList.Max(i => i.Y) - _InputStarList.Min(i => i.Y));

            // dE is the position error, taken as Epsilon times the diagonal of the star spread. It
            // is used in the tolerances below.
            double dE = Globals.Epsilon * Math.Sqrt((dXSize * dXSize) + (dYSize * dYSize)); //distance between pixels in 2D

            // Visits every three-star set once in the order i < j < h, so 10 stars give 120 sets.
            for (int i = 0; i <= iNumStars - 3; i++)
            {
                for (int j = i + 1; j <= iNumStars - 2; j++)
                {
                    for (int h = j + 1; h <= iNumStars - 1; h++)
                    {
                        CStar s1 = _InputStarList[i]; //the three stars to be compared
                        CStar s2 = _InputStarList[j];
                        CStar s3 = _InputStarList[h];

                        //c, a, b from the star distances
                        double ab = Utils.StarDistance(s1, s2);
                        double bc = Utils.StarDistance(s2, s3);
                        double ac = Utils.StarDistance(s1, s3);
                        //find k
                        double dK;
                        int iN;
                        // Finds the shortest side. When two sides are equal, the test falls
                        // through to the last branch.
                        if (ab < ac && ab < bc)
                        {
                            // dK is the longest side over the shortest, so it is always at least
                            // 1; sides 3, 4, 5 give 5/3, about 1.67.
                            dK = bc < ac ? ac / ab : bc / ab;
                            // iN records which side is longest, and so which vertex order to
                            // build.
                            iN = bc < ac ? 1 : 2;
                        }
                        else if (ac < ab && ac < bc)
                        {
                            dK = ab < bc ? bc / ac : ab / ac;
                            iN = ab < bc ? 3 : 4;
                        }
                        else
                        {
                            dK = ab < ac ? ac / bc : ab / bc;
                            iN = ab < ac ? 5 : 6;
                        }

                        // Triangles whose longest-to-shortest ratio is above RatioLimit are not
                        // stored.
                        if (dK <= Globals.RatioLimit)
                        {
                            CTriangle tmpTriangle;


                            //create triangle
                            switch (iN)
                            {
                                // In every case V1 is the vertex where the shortest and longest
                                // sides meet, V2 is the other end of the shortest side, and V3 is
                                // the last vertex. This gives the same order for the same shape in
                                // both lists.
                                case 1:
                                    tmpTriangle = new CTriangle(s1, s2, s3);

                                    break;

                                case 2:
                                    tmpTriangle = new CTriangle(s2, s1, s3);

                                    break;

                                case 3:
                                    tmpTriangle = new CTriangle(s3, s1, s2);

                                    break;

                                case 4:
                                    tmpTriangle = new CTriangle(s1, s3, s2);

                                    break;

                                case 5:
                                    tmpTriangle = new CTriangle(s3, s2, s1);

                                    break;

                                case 6:
                                    tmpTriangle = new CTriangle(s2, s3, s1);

                                    break;

                                default:
                                    tmpTriangle = new CTriangle(s1, s2, s3);
                                    break;

                            }

                            //add info
                            tmpTriangle.Ratio = dK;
                            // The perimeter does not depend on vertex order; the log turns a scale
                            // factor into a fixed difference.
                            tmpTriangle.LogPerimeter = Math.Log(ab + bc + ac); //circumferance

                            double crossproduct = (tmpTriangle.V2.X - tmpTriangle.V1.X) * (tmpTriangle.V3.Y - tmpTriangle.V1.Y) -
                                (tmpTriangle.V3.X - tmpTriangle.V1.X) * (tmpTriangle.V2.Y - tmpTriangle.V1.Y);

                            // The sign of the 2D cross product gives the turn from V1 to V2 to V3.
                            // A zero cross product means the three stars lie on one line and gives
                            // 's'.
                            tmpTriangle.Orientation = crossproduct > 0 ? 'c' : crossproduct < 0 ? 'a' : 's'; //cross products in 2D (note *-1). Turn is clockwise or anticlockwise.

                            // V1V2 is the shortest side and V1V3 the longest, whichever input star V1 is.
                            double dShort = Utils.StarDistance(tmpTriangle.V1, tmpTriangle.V2);
                            double dLong = Utils.StarDistance(tmpTriangle.V1, tmpTriangle.V3);
                            double dOpposite = Utils.StarDistance(tmpTriangle.V2, tmpTriangle.V3);

                            //cosine value of the angle at V1 found from the cosine rule
                            tmpTriangle.CosV1 = ((dLong * dLong) + (dShort * dShort) - (dOpposite * dOpposite)) / (2 * dShort * dLong);

                            //tolerance values, using formulation
                            double dVar = (1d / dLong / dLong) - (tmpTriangle.CosV1 / dLong / dShort) + (1d / dShort / dShort);

                            // The ratio tolerance grows with the ratio itself and with dE. A side
                            // of zero length, from two stars at the same point, makes dVar
                            // infinite.
                            tmpTriangle.ToleranceRatio = Math.Sqrt(2 * tmpTriangle.Ratio * tmpTriangle.Ratio * dE * dE * dVar);
                            tmpTriangle.ToleranceCosV1 = Math.Sqrt(2 * Math.Pow(Math.Sin(Math.Acos(tmpTriangle.CosV1)), 2) * dE * dE * dVar
                                + 3 * tmpTriangle.CosV1 * tmpTriangle.CosV1 * Math.Pow(dE, 4) * dVar * dVar);

                            lstTriList.Add(tmpTriangle);
                        }
                    }
                }
            }

            return lstTriList;
        }
    }
}
