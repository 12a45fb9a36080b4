using System;

namespace AutoCal
{
    /// <summary>
    /// Describes one field of a star list: its name, its data type, and either a field number or a
    /// start and end index.
    /// </summary>
    class CField
    {
        /// <summary>
        /// Stores the name of the field.
        /// </summary>
        string m_sName;
        /// <summary>
        /// Stores the number of the field.
        /// </summary>
        int m_iNumber;
        /// <summary>
        /// Stores the name of the type of data in the field. 
        /// </summary>
        string m_sType;
        /// <summary>
        /// Stores the start index of the field. Deprecated.
        /// </summary>
        int m_iStart;
        /// <summary>
        /// Stores the end index of the field. Deprecated.
        /// </summary>
        int m_iEnd;
        /// <summary>
        /// Determines whether the data can be indexed.
        /// </summary>
        bool m_bIndex;

        /// <summary>
        /// Accessor and Mutator method for Name.
        /// </summary>
        public string Name { get { return m_sName; } set { m_sName = value; } }
        /// <summary>
        /// Accessor and Mutator method for Number.
        /// </summary>
        public int Number { get { return m_iNumber; } set { m_iNumber = value; } }
        /// <summary>
        /// Accessor and Mutator method for Type.
        /// </summary>
        public string Type { get { return m_sType; } set { m_sType = value; } }
        /// <summary>
        /// Accessor and Mutator method for Start.
        /// </summary>
        public int Start { get { return m_iStart; } set { m_iStart = value; } }
        /// <summary>
        /// Accessor and Mutator method for End.
        /// </summary>
        public int End { get { return m_iEnd; } set { m_iEnd = value; } }
        /// <summary>
        /// Accessor and Mutator method for Index.
        /// </summary>
        public bool Indexed { get { return m_bIndex; } set { m_bIndex = value; } }

        /// <summary>
        /// Constructor. Takes in the name, type and number and sets private variables.
        /// </summary>
        /// <param name="_Name"></param>
        /// <param name="_Type"></param>
        /// <param name="_Number"></param>
        public CField(string _Name, string _Type, int _Number)
        {
            // This constructor leaves Start and End at 0.
            Name = _Name;
            Type = _Type;
            Number = _Number;
            // Only the exact, case-sensitive types "RA" and "Dec" are marked as indexable; "DEC"
            // or "ra" are not.
            Indexed = Type == "RA" || Type == "Dec";
        }
        /// <summary>
        /// Constructor. Takes in the name, type, start and end index and sets private variables.
        /// </summary>
        /// <param name="_Name"></param>
        /// <param name="_Type"></param>
        /// <param name="_Start"></param>
        /// <param name="_End"></param>
        public CField(string _Name, string _Type, int _Start, int _End)
        {
            // This constructor leaves Number at 0.
            Name = _Name;
            Type = _Type;
            Start = _Start;
            End = _End;
            // Same indexing rule as the other constructor, so both give the same flag for the same
            // type.
            Indexed = Type == "RA" || Type == "Dec";
        }
    }
}
