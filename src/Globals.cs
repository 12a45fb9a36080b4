namespace AutoCal
{
    class Globals
    {
        public Globals() { }

        #region Global Variables

        /// <summary>
        /// Shared tuning values read elsewhere; being static fields, any change applies to every
        /// later use in the process.
        /// </summary>
        public static double Epsilon = 1e-3;
        public static double Xi = 3.0;

        // Trim values
        public static int TrimCoo = 25;
        public static int TrimCat = 25;

        // General setup
        public static double RatioLimit = 10.0;
        public static double MaxSeparation = 7.0;	//Maximum Separation (arcsec) between the two images

        #endregion
    }
}
