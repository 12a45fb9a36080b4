// Stand-in for the CSharpFITS library (namespace nom.tam.fits), which no package registry serves:
// the header cards of an HDU.
using System.Collections.Generic;

namespace nom.tam.fits
{
    public class Header
    {
        internal List<HeaderCard> Cards = new List<HeaderCard>();

        /// <summary>
        /// The first card with the given keyword, or null.
        /// </summary>
        public HeaderCard FindCard(string _sKey)
        {
            return Cards.Find(c => c.Key == _sKey);
        }
    }

    /// <summary>
    /// One 80-character card: "KEYWORD = value / comment".
    /// </summary>
    public class HeaderCard
    {
        public string Key { get; private set; }

        /// <summary>
        /// The value text; a string value loses its quotes and trailing blanks.
        /// </summary>
        public string Value { get; private set; }

        public HeaderCard(string _sCard)
        {
            _sCard = _sCard.PadRight(80);
            Key = _sCard.Substring(0, 8).Trim();
            if (_sCard.Substring(8, 2) != "= ")
                return;

            string sRest = _sCard.Substring(10).Trim();
            if (sRest.StartsWith("'"))
            {
                // A quote inside a string value is written twice.
                string sValue = "";
                int i = 1;
                while (i < sRest.Length && !(sRest[i] == '\'' && (i + 1 >= sRest.Length || sRest[i + 1] != '\'')))
                {
                    sValue += sRest[i];
                    i += sRest[i] == '\'' ? 2 : 1;
                }
                Value = sValue.TrimEnd();
            }
            else
            {
                int iSlash = sRest.IndexOf('/');
                Value = (iSlash < 0 ? sRest : sRest.Substring(0, iSlash)).Trim();
            }
        }
    }
}
