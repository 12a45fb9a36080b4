using System;
using System.Collections.Generic;
using System.Linq;

namespace AutoCal
{
    class CTriMatch
    {
        // Used to match triangles
        // m is the degree of similarity

        private CTriangle m_Tri1;
        private CTriangle m_Tri2;
        private char m_Sense;
        private double m_LogM;

        // Public properties
        public CTriangle Tri1 { get => m_Tri1; private set => m_Tri1 = value; }
        public CTriangle Tri2 { get => m_Tri2; private set => m_Tri2 = value; }
        public char Sense { get => m_Sense; private set => m_Sense = value; }
        public double LogM { get => m_LogM; private set => m_LogM = value; }

        public CTriMatch(CTriangle _Tri1, CTriangle _Tri2, char _Sense, double _LogM)
        {
            Tri1 = _Tri1;
            Tri2 = _Tri2;
            Sense = _Sense;
            LogM = _LogM;
        }

        public CTriMatch()
        {
        }

        #region Matching triangles

        public static List<CTriMatch> MatchTriangles(List<CTriangle> _lstCoo, List<CTriangle> _lstCat)
        {
            bool bFoundMatch;
            double dC;
            double c1;
            double c2;

            List<CTriMatch> lstMatches = new List<CTriMatch>();

            _lstCoo.Sort(
                            delegate(CTriangle i, CTriangle j)

                            {
                                return i.Ratio.CompareTo(j.Ratio);
                            }
                        );
            _lstCat.Sort(
                            delegate(CTriangle i, CTriangle j)

                            {
                                return i.Ratio.CompareTo(j.Ratio);
                            }
                        );

            // The candidate window uses the largest tolerances in each list, so it never excludes
            // a pair that the per-pair test would accept. An empty list gives no matches.
            dC = Math.Pow(_lstCoo.Select(i => i.ToleranceRatio).DefaultIfEmpty().Max(), 2) + Math.Pow(_lstCat.Select(i => i.ToleranceRatio).DefaultIfEmpty().Max(), 2);

            foreach (CTriangle triA in _lstCoo)
            {
                double dBestM = 0;
                bFoundMatch = false;
                CTriMatch tmBest = new CTriMatch();

                // Coarse prefilter on the squared ratio difference; the exact per-pair tests
                // follow.
                List<CTriangle> lstSublist = _lstCat.FindAll(x => Math.Pow(triA.Ratio - x.Ratio, 2) < dC);

                foreach (CTriangle triB in lstSublist)
                {
                    // Ratio of Log sides
                    // Reject triangles not having ratios within tolerance range
                    c1 = Math.Pow(triA.Ratio - triB.Ratio, 2);
                    c2 = Math.Pow(triA.ToleranceRatio, 2) + Math.Pow(triB.ToleranceRatio, 2);

                    // cos = length/(hypotenuse)
                    // cos^2 = E(length^2)/(side1^2 + side2^2) -> rejecting triangles not having the cos of angle within tolerence
                    double c3 = Math.Pow(triA.CosV1 - triB.CosV1, 2);
                    double c4 = Math.Pow(triA.ToleranceCosV1, 2) + Math.Pow(triB.ToleranceCosV1, 2);

                    // Both the side-ratio and the cosine differences must fall inside the combined
                    // tolerances. The score below adds the two normalised squares, so lower is
                    // better; for example 0.2 + 0.3 = 0.5 beats 0.6.
                    if (c1 < c2 && c3 < c4)
                    {
                        if (!bFoundMatch)
                        {
                            dBestM = c1 / c2 + c3 / c4;

                            bFoundMatch = true;
                            // 's' marks the same orientation and 'o' the opposite one. LogM is the
                            // log perimeter difference, which is equal across true matches of a
                            // single scaling.
                            if (triA.Orientation == triB.Orientation)
                                tmBest = new CTriMatch(triA, triB, 's', triA.LogPerimeter - triB.LogPerimeter);
                            else
                                tmBest = new CTriMatch(triA, triB, 'o', triA.LogPerimeter - triB.LogPerimeter);
                        }
                        else
                        {
                            // Checks if the combined comparison is closer than the previous
                            if (c1 / c2 + c3 / c4 < dBestM)
                            {
                                dBestM = c1 / c2 + c3 / c4;

                                if (triA.Orientation == triB.Orientation)
                                    tmBest = new CTriMatch(triA, triB, 's', triA.LogPerimeter - triB.LogPerimeter);
                                else
                                    tmBest = new CTriMatch(triA, triB, 'o', triA.LogPerimeter - triB.LogPerimeter);
                            }
                        }
                    }

                }

                // Each triangle from the first list contributes at most one match, namely its
                // best-scoring candidate.
                if (bFoundMatch)
                    lstMatches.Add(tmBest);
            }

            return lstMatches;
        }

        // Reject matches containing ratio not within the SD
        public static void ReduceFalseMatches(ref List<CTriMatch> _lstMatch)
        {
            int iCount = _lstMatch.Count;
            bool bMatchesNotChanged = false;
            double dSCount;
            double dOCount;

            // Make sure until the matches in the lstMatched do not changed,from the previous loop
            while (!bMatchesNotChanged & iCount > 0)
            {
                double dDifference;
                double dFactor;
                double dAveLogM;
                double dStdLogM;

                dSCount = _lstMatch.Count(i => i.Sense == 's');
                dOCount = _lstMatch.Count(i => i.Sense == 'o');
                dDifference = Math.Abs(dSCount - dOCount);
                dFactor = dSCount + dOCount - dDifference;
                // The clip factor is 1 when senses are mixed, 2 when one sense dominates, and 3
                // when it dominates strongly. With 10 's' and 2 'o': difference 8, factor 4, and
                // 0.8 > 4 fails, so 2 is used.
                dFactor = dFactor > dDifference ? 1 : 0.1 * dDifference > dFactor ? 3 : 2;

                // iCount equals the current list count here, because it is updated whenever the
                // list shrinks.
                dAveLogM = _lstMatch.Sum(i => i.LogM) / iCount;
                dStdLogM = Math.Sqrt(_lstMatch.Sum(i => Math.Pow(i.LogM - dAveLogM, 2)) / iCount);
                _lstMatch = _lstMatch.FindAll(i => Math.Abs(i.LogM - dAveLogM) <= dStdLogM * dFactor);

                // Check if the matches are different 
                //If not then stop
                if (_lstMatch.Count == iCount)
                    bMatchesNotChanged = true;
                else
                    iCount = _lstMatch.Count;
            }

            // Check which sense +ve or -ve matches most exist then take these ones only
            dSCount = _lstMatch.Count(i => i.Sense == 's');
            dOCount = _lstMatch.Count(i => i.Sense == 'o');
            // Keeps only the majority sense; a tie keeps 's'.
            _lstMatch = dSCount >= dOCount ? _lstMatch.FindAll(i => i.Sense == 's') : _lstMatch.FindAll(i => i.Sense == 'o');
        }
        #endregion
    }
}
