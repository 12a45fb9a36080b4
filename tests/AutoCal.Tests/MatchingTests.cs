using System;
using System.Collections.Generic;
using System.Linq;
using AutoCal;
using Xunit;

namespace AutoCal.Tests
{
    /// <summary>
    /// The rules that the calibration run rests on.
    /// </summary>
    public class MatchingTests
    {
        static List<CStar> Stars(int _iCount, int _iSeed, string _sPrefix = "")
        {
            Random r = new Random(_iSeed);
            return Enumerable.Range(1, _iCount).Select(i => new CStar(r.NextDouble() * 500, r.NextDouble() * 500,
                new[] { new CStar.CMagnitude("V", r.NextDouble() * 5 + 10, 0.02) }, _sPrefix + i)).ToList();
        }

        [Theory]
        [InlineData(false, 's')]
        [InlineData(true, 'o')]
        public void TrianglesOfOneFieldMatchAndVoteForTheSameStars(bool _bMirror, char _cSense)
        {
            // The second list is the first rotated by 0.3 rad, scaled by 1.1 and shifted, with
            // four stars of its own.
            List<CStar> a = Stars(12, 1);
            List<CStar> b = a.Select(s => new CStar(1.1 * (Math.Cos(0.3) * (_bMirror ? -s.X : s.X) - Math.Sin(0.3) * s.Y) + 40,
                1.1 * (Math.Sin(0.3) * (_bMirror ? -s.X : s.X) + Math.Cos(0.3) * s.Y) - 25, s.M, s.ID)).Concat(Stars(4, 2, "x")).ToList();

            List<CTriMatch> matches = CTriMatch.MatchTriangles(CTriangle.GenerateTriangles(a), CTriangle.GenerateTriangles(b));
            // False matches of other triangles, at other scales or in the other sense.
            int n = matches.Count;
            foreach (double dLogM in new[] { 0.3, 0.5, -0.6 })
                matches.Add(new CTriMatch(matches[0].Tri1, matches[n - 1].Tri2, _cSense, dLogM));
            matches.Add(new CTriMatch(matches[1].Tri1, matches[2].Tri2, _cSense == 's' ? 'o' : 's', matches[0].LogM));
            CTriMatch.ReduceFalseMatches(ref matches);
            Assert.NotEmpty(matches);
            Assert.All(matches, m => Assert.Equal(_cSense, m.Sense));
            Assert.All(matches, m => Assert.Equal(new[] { m.Tri1.V1.ID, m.Tri1.V2.ID, m.Tri1.V3.ID }, new[] { m.Tri2.V1.ID, m.Tri2.V2.ID, m.Tri2.V3.ID }));

            List<CVote> votes = CVote.VoteForMatches(matches);
            Assert.True(CVote.TryTrimVotes(ref votes));
            Assert.Equal(12, votes.Count);
            Assert.All(votes, v => Assert.Equal(v.Star1.ID, v.Star2.ID));
        }

        [Fact]
        public void TriangleCosineIsTakenAtTheVertexOfItsShortestAndLongestSides()
        {
            // Sides 3, 4, 5: V1 is B, where the sides 3 and 5 meet, whichever star comes first.
            List<CStar> abc = new[] { new CStar(0, 0, null, "A"), new CStar(3, 0, null, "B"), new CStar(0, 4, null, "C") }.ToList();
            foreach (List<CStar> order in new[] { abc, Enumerable.Reverse(abc).ToList() })
            {
                CTriangle t = CTriangle.GenerateTriangles(order).Single();
                Assert.Equal(new[] { "B", "A", "C" }, new[] { t.V1.ID, t.V2.ID, t.V3.ID });
                Assert.Equal(0.6, t.CosV1, 12);
            }
        }

        [Fact]
        public void GaussJordanPivotsBelowASkippedColumnAndStopsAtTheLastColumn()
        {
            // Column 0 is all zero, so the pivot of column 1 goes to row 0.
            CMatrix a = CMatrix.GaussJordan(new CMatrix(new double[,] { { 0, 0, 2 }, { 0, 3, 4 } }));
            Assert.Equal(new double[,] { { 0, 1, 0 }, { 0, 0, 1 } }, a.Data);
            // Rank 1: the second row reduces to zeros.
            a = CMatrix.GaussJordan(new CMatrix(new double[,] { { 1, 2 }, { 2, 4 } }));
            Assert.Equal(new double[,] { { 1, 2 }, { 0, 0 } }, a.Data);
        }

        [Fact]
        public void TrimVotesKeepsHalfTheTopCountOrCannotMatch()
        {
            CStar s = Stars(1, 3)[0];
            List<CVote> votes = new[] { 5, 3, 2, 1 }.Select(n => new CVote(s, s, n)).ToList();
            Assert.True(CVote.TryTrimVotes(ref votes));
            Assert.Equal(new[] { 5, 3, 2 }, votes.Select(v => v.NumVotes));

            // No pair with two votes: "Could not match", and the list is left as it was.
            votes = new[] { 1, 1 }.Select(n => new CVote(s, s, n)).ToList();
            Assert.False(CVote.TryTrimVotes(ref votes));
            Assert.Equal(2, votes.Count);
        }

        [Fact]
        public void LeastSquaresFindsTheTransformThatTransformApplies()
        {
            // x' = a + c x - d y and y' = b + c y + d x, with a = 5, b = -3, c = 1.05, d = 0.2.
            List<CStar> frame = Stars(8, 4);
            List<CStar> reference = frame.Select(s => new CStar(5 + 1.05 * s.X - 0.2 * s.Y, -3 + 1.05 * s.Y + 0.2 * s.X, s.M, s.ID)).ToList();

            double[] coeff = Utils.LeastSquares(reference, frame);
            Assert.Equal(new[] { 5, -3, 1.05, 0.2 }, coeff.Select(c => Math.Round(c, 9)));

            List<CStar> moved = Utils.Transform(frame, coeff);
            for (int i = 0; i < moved.Count; i++)
            {
                Assert.Equal(reference[i].X, moved[i].X, 9);
                Assert.Equal(reference[i].Y, moved[i].Y, 9);
                Assert.Equal(frame[i].ID, moved[i].ID);
            }
        }

        [Theory]
        [InlineData(7, 2.571)]                  // df 5 stands in the table
        [InlineData(37, (2.042 + 2.021) / 2)]   // df 35 lies between rows 30 and 40
        public void ErrorEstimateTakesTheTTableRowOrItsNeighboursMean(int _iN, double _dT)
        {
            Ui.PlaceTTable();
            // Residuals of +-10 about y = 2x at x = 1..n; at the mean x the prediction variance is
            // the residual variance over n.
            List<CGraphData> data = Enumerable.Range(1, _iN).Select(x => new CGraphData(x, 2 * x + (x == _iN ? 0 : x % 2 == 0 ? 10 : -10), 1, true, true)).ToList();
            data.Add(new CGraphData(100, 0, 1, false, true));
            double dExpected = Math.Round(Math.Sqrt(100.0 * (_iN - 1) / (_iN - 2) / _iN) * _dT, 2);
            Assert.Equal(dExpected, CErrorEstimation.EstimateError(data, (_iN + 1) / 2.0, 2, 0));
        }
    }
}
