using System;
using System.Collections.Generic;

namespace AutoCal
{
    class CVote
    {
        CStar m_S1;
        CStar m_S2;
        int m_iNumVotes;

        public CStar Star1 { get { return m_S1; } set { m_S1 = value; } }
        public CStar Star2 { get { return m_S2; } set { m_S2 = value; } }
        public int NumVotes { get { return m_iNumVotes; } set { m_iNumVotes = value; } }

        /// <summary>
        /// Constructor for CVote. Takes in the 2 stars, and the number of votes and sets private variables.
        /// </summary>
        /// <param name="_s1"></param>
        /// <param name="_s2"></param>
        /// <param name="_NumVotes"></param>
        public CVote(CStar _s1, CStar _s2, int _NumVotes)
        {
            Star1 = _s1;
            Star2 = _s2;
            NumVotes = _NumVotes;
        }
        /// <summary>
        /// This method votes through a list of triangle matches and creates a list of CVotes, which
        /// store individual triangle information.
        /// </summary>
        /// <param name="_lstMatch"></param>
        /// <returns></returns>
        public static List<CVote> VoteForMatches(List<CTriMatch> _lstMatch)
        {
            List<CVote> lstVote = new List<CVote>();
            int index;
            foreach (CTriMatch mtch in _lstMatch)
            {
                // A vote is keyed on the pair of star references in matching vertex positions.
                // This depends on GenerateTriangles giving every triangle the same vertex order.
                index = lstVote.FindIndex(i => i.Star1 == mtch.Tri1.V1 && i.Star2 == mtch.Tri2.V1);
                if (index != -1)
                    lstVote[index].NumVotes += 1;
                else
                    lstVote.Add(new CVote(mtch.Tri1.V1, mtch.Tri2.V1, 1));

                index = lstVote.FindIndex(i => i.Star1 == mtch.Tri1.V2 && i.Star2 == mtch.Tri2.V2);
                if (index != -1)
                    lstVote[index].NumVotes += 1;
                else
                    lstVote.Add(new CVote(mtch.Tri1.V2, mtch.Tri2.V2, 1));

                index = lstVote.FindIndex(i => i.Star1 == mtch.Tri1.V3 && i.Star2 == mtch.Tri2.V3);
                if (index != -1)
                    lstVote[index].NumVotes += 1;
                else
                    lstVote.Add(new CVote(mtch.Tri1.V3, mtch.Tri2.V3, 1));

                // Sorts by votes, highest first, after each match, so the returned list is always
                // ordered with the most-voted pair at index 0.
                lstVote.Sort(delegate(CVote i, CVote j) { return j.NumVotes.CompareTo(i.NumVotes); });
            }

            return lstVote;
        }

        /// <summary>
        /// This removes values which have a low number of votes.
        /// </summary>
        /// <param name="_lstVotes"></param>
        /// <returns></returns>
        public static bool TryTrimVotes(ref List<CVote> _lstVotes)
        {
            // Expects a list sorted by votes, highest first, as VoteForMatches returns; an empty
            // list counts as no votes.
            int iMaxVotes = _lstVotes.Count > 0 ? _lstVotes[0].NumVotes : 0;
            // If no pair got two votes, the list is left as it is and false is returned.
            if (iMaxVotes < 2)
                return false;

            // Integer division: a top count of 5 keeps pairs with 2 or more votes, and 2 keeps
            // pairs with 1 or more.
            _lstVotes = _lstVotes.FindAll(i => i.NumVotes >= iMaxVotes / 2);

            return true;
        }
    }
}
