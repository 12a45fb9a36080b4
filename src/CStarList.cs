using System;
using System.Collections.Generic;
using System.Linq;

namespace AutoCal
{
    /// <summary>
    /// Class that contains list of stars for matching
    /// </summary>
    public class CStarList
    {
        List<CStar> m_starData; //list of stars
        string m_sName; //catalogue name
        int m_iNumOfMags; //number of magnitudes
        List<CTriangle> m_lstTriangles; //list of triangles

        public List<CStar> Data { get { return m_starData; } set { m_starData = value; } }
        public string Name { get { return m_sName; } set { m_sName = value; } }
        public int NumOfMags { get { return m_iNumOfMags; } set { m_iNumOfMags = value; } }
        public List<CTriangle> Triangles { get { return m_lstTriangles; } set { m_lstTriangles = value; } }

        /// <summary>
        /// Constructor for catList
        /// </summary>
        public CStarList(List<CStar> _Data, string _Name, int _NumMags)
        {
            Data = _Data;
            Name = _Name;
            NumOfMags = _NumMags;


            Triangles = new List<CTriangle>();
        }

        /// <summary>
        /// Method to remove closely double stars in input file.
        /// </summary>
        /// <param name="_InputList"></param>
        public static void RemoveDoubles(ref CStarList _InputList)
        {
            List<CStar> newList = new List<CStar>(); //the new list to be created; will replace current stars
            // Max and Min throw InvalidOperationException on an empty star list, so at least one
            // star is needed.
            double dXSize = (_InputList.Data.Max(i => i.X) - _InputList.Data.Min(i => i.X)); //the maximum X pixel - the minimum X pixel
            double dYSize = (_InputList.Data.Max(i => i.Y) - _InputList.Data.Min(i => i.Y)); //same for Y
            int iCountBefore; //the list's count before each removal
            foreach (CStar s in _InputList.Data)
            {
                // The stars are copied into a new list, so removing from it never changes the
                // input list while that list is walked.
                newList.Add(new CStar(s.X, s.Y, s.M));
                // The ID is copied because the removal test below compares stars by ID, not by
                // reference.
                newList[newList.Count - 1].ID = s.ID;
            }

            // The distance limit is Epsilon * Xi times the diagonal of the star spread; with a
            // 3000 by 4000 px spread the diagonal is 5000 px.
            double dLimit = Globals.Epsilon * Globals.Xi * Math.Sqrt((dXSize * dXSize) + (dYSize * dYSize)); //pixel distance * threshold; ~100*eXi

            //go through each star in the original list
            foreach (CStar s in _InputList.Data)
            {
                iCountBefore = newList.Count;
                // Removes every other star closer than the limit to s, and never s itself. Stars
                // already dropped still act as s, so their neighbours are dropped too.
                newList.RemoveAll(i => (Utils.StarDistance(s, i) < dLimit && i.ID != s.ID));

                //check that the list is decreasing each time (not removing the star itself, for example)
                if (iCountBefore != newList.Count)
                {
                    // When s had a close neighbour, s is dropped as well, so both stars of a close
                    // pair leave the list.
                    newList.Remove(s);
                    continue;
                }
            }

            _InputList.Data = newList; //replace old star list with cleaned list
        }
    }
}
