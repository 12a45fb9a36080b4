using System;
using System.Collections.Generic;
using System.Linq;

using nom.tam.fits;
using System.Windows.Forms;
using System.Drawing;

namespace AutoCal
{
    public class CFits
    {
        string m_sName;

        int m_iWidthPx;

        int m_iHeightPx;

        string m_sRA;

        string m_sDec;

        double m_dPlateScale;

        double m_FOW_Dec;

        double m_FOW_RA;

        int m_iCentrePixX;

        int m_iCentrePixY;

        double m_RA_sec;

        double m_Dec_arcsec;

        double m_DecAngle;

        BasicHDU m_FitsData;

        int m_iDisplayWidth;

        int m_iDisplayHeight;

        Bitmap m_BmpData;


        public string Name { get { return m_sName; } set { m_sName = value; } }

        public int WidthPx { get { return m_iWidthPx; } set { m_iWidthPx = value; } }

        public int HeightPx { get { return m_iHeightPx; } set { m_iHeightPx = value; } }

        public string RA { get { return m_sRA; } set { m_sRA = value; } }

        public string Dec { get { return m_sDec; } set { m_sDec = value; } }

        public double PlateScale { get { return m_dPlateScale; } set { m_dPlateScale = value; } }

        public double FOW_Dec { get { return m_FOW_Dec; } set { m_FOW_Dec = value; } }

        public double FOW_RA { get { return m_FOW_RA; } set { m_FOW_RA = value; } }

        public int CentrePixX { get { return m_iCentrePixX; } set { m_iCentrePixX = value; } }

        public int CentrePixY { get { return m_iCentrePixY; } set { m_iCentrePixY = value; } }

        public double RA_sec { get { return m_RA_sec; } set { m_RA_sec = value; } }

        public double Dec_arcsec { get { return m_Dec_arcsec; } set { m_Dec_arcsec = value; } }

        public double DecAngle { get { return m_DecAngle; } set { m_DecAngle = value; } }

        public BasicHDU Data { get { return m_FitsData; } set { m_FitsData = value; } }

        public int DisplayWidth { get { return m_iDisplayWidth; } set { m_iDisplayWidth = value; } }

        public int DisplayHeight { get { return m_iDisplayHeight; } set { m_iDisplayHeight = value; } }

        public Bitmap Bmp { get { return m_BmpData; } set { m_BmpData = value; } }

        /// <summary>
        /// Constructor. Takes the string passed in and opens a fits file.
        /// It then extracts required info and creates an associated image.
        /// </summary>
        /// <param name="_sFitsName"></param>
        public CFits(string _sFitsName)
        {
            // Opens the file and reads only the first HDU; its header supplies the size and the
            // RA/DEC cards, and its data is kept for DisplayFits.
            Fits f = new Fits(_sFitsName);
            BasicHDU data = f.ReadHDU();
            Header h = data.Header;
            // Name is the text after the last backslash, so "C:\\obs\\m31.fits" gives "m31.fits";
            // a path without a backslash is kept whole.
            Name = _sFitsName.Split('\\')[_sFitsName.Split('\\').Count() - 1];
            // NAXIS1 is the FITS axis that varies fastest, taken as the width; NAXIS2 is the
            // height. Int32.Parse throws if a card value is not a plain integer.
            WidthPx = Int32.Parse(h.FindCard("NAXIS1").Value);
            HeightPx = Int32.Parse(h.FindCard("NAXIS2").Value);

            RA = h.FindCard("RA").Value;
            Dec = h.FindCard("DEC").Value;

            // Blocks on a modal prompt during construction. Double.Parse throws on text that is
            // not a number, so the object is never built in that case.
            PlateScale = Double.Parse(Microsoft.VisualBasic.Interaction.InputBox("Please enter the plate scale of the telescope [arcsec / pixel]", "Plate Scale", ""));
            // Integer division: a 1001 px wide image gives centre column 500.
            CentrePixX = WidthPx / 2;
            CentrePixY = HeightPx / 2;

            RA_sec = Utils.RA_DecToSec_ArcSec(RA);
            Dec_arcsec = Utils.RA_DecToSec_ArcSec(Dec);
            // Dec in arcseconds divided by 3600 gives degrees, which the cosine below needs after
            // conversion to radians.
            DecAngle = Dec_arcsec / 3600;

            // Field height in arcseconds: 1000 px at 1.5 arcsec/px gives 1500 arcsec.
            FOW_Dec = HeightPx * PlateScale;
            // The field width, likewise, widens in RA by 1/cos(Dec), and 15 arcsec equal one second
            // of time. 1000 px at Dec 60 deg: 1500 / 0.5 / 15 = 200 s.
            FOW_RA = ((WidthPx * PlateScale) / Math.Cos((DecAngle * Math.PI) / 180)) / 15;

            Data = data;
        }

        /// <summary>
        /// This method takes in the fits data and converts into an image. It is a
        /// rather costly procedure.
        /// </summary>
        /// <param name="_hdu"></param>
        /// <param name="_pnl"></param>
        public static void DisplayFits(BasicHDU _hdu, System.Windows.Forms.Panel _pnl)
        {
            // The data array is taken as a jagged array of float rows; the "as float[]" casts
            // below give null, and then a NullReferenceException, for any other pixel type.
            Array data = (Array)_hdu.Data.DataArray;

            #region Convert Data from Array to List

            List<float> FitsValues = new List<float>();
            float fMin = 0, fMax = 255;

            int i;
            for (i = 0; i < data.Length; i++)
            {
                float[] row = (data.GetValue(i) as float[]);

                foreach (float value in row)
                {
                    FitsValues.Add(value);
                    if (value < fMin) fMin = value;
                    if (value > fMax) fMax = value;
                }
            }

            #endregion

            #region Convert List to Image
            // The bitmap is built as (iRowLength, iNumRows) to make one row of data one bitmap
            // row, and the row length is the image's display width.
            int iNumRows = data.Length;
            int iRowLength = (data.GetValue(0) as float[]).Length;
            CfrmMain.CurrentFITS.DisplayWidth = iRowLength;
            CfrmMain.CurrentFITS.DisplayHeight = iNumRows;

            Bitmap bitmapimg = new Bitmap(iRowLength, iNumRows,
                     System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            System.Drawing.Imaging.BitmapData bitmapdata = bitmapimg.LockBits(
            new Rectangle(0, 0, iRowLength, iNumRows),
                    System.Drawing.Imaging.ImageLockMode.WriteOnly,
                    bitmapimg.PixelFormat);
            // Four bytes per pixel with no row padding, since a 32 bpp row is always a multiple of
            // four bytes; this lets the buffer be copied to Scan0 in one block.
            int byteCount = bitmapdata.Width * bitmapdata.Height * 4;
            byte[] pixvals32 = new byte[byteCount];
            int ptr = 0;
            foreach (float FITSvalue in FitsValues)
            {
                // Values within 0-255 are used as grey levels as they stand; an image that goes
                // beyond that range is scaled linearly into it, so 16-bit data does not wrap.
                byte pixelVal = (byte)((FITSvalue - fMin) * 255 / (fMax - fMin));

                // GDI+ stores 32 bpp pixels as blue, green, red, then the fourth byte; setting all
                // three colour bytes the same gives grey.
                pixvals32[ptr + 2] = pixelVal;
                pixvals32[ptr + 1] = pixelVal;
                pixvals32[ptr] = pixelVal;
                pixvals32[ptr + 3] = 0; // Alpha Value
                ptr += 4;

            }
            System.Runtime.InteropServices.Marshal.Copy(pixvals32, 0,
                bitmapdata.Scan0, pixvals32.Length);
            bitmapimg.UnlockBits(bitmapdata);

            #endregion

            // Rotate180FlipX is the same as a vertical flip; it puts the first FITS row at the
            // bottom of the image.
            bitmapimg.RotateFlip(RotateFlipType.Rotate180FlipX);

            // A scaled copy sized to the panel is shown, while the full-size bitmap is kept on
            // CurrentFITS below.
            Bitmap bmpRound = new Bitmap(_pnl.Width, _pnl.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            using (Graphics gfx = Graphics.FromImage(bmpRound))
            {
                gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                gfx.DrawImage(bitmapimg, 0, 0, _pnl.DisplayRectangle.Width, _pnl.DisplayRectangle.Height);
            }
            _pnl.BackgroundImage = bmpRound;

            // Results go to CfrmMain.CurrentFITS, not to the object that owns _hdu, so CurrentFITS
            // must be set to that file before this is called.
            CfrmMain.CurrentFITS.Bmp = bitmapimg;
        }
    }
}
