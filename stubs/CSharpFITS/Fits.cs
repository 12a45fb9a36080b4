// Stand-in for the CSharpFITS library (namespace nom.tam.fits), which no package registry serves.
// It holds only the members that AutoCal calls, and reads the primary HDU of a FITS file: the
// 80-character header cards up to END, then the image data, big-endian, one array a row.
using System;
using System.IO;
using System.Text;

namespace nom.tam.fits
{
    /// <summary>
    /// A FITS file on disk.
    /// </summary>
    public class Fits
    {
        const int BlockSize = 2880;
        const int CardSize = 80;

        string m_sPath;

        public Fits(string _sPath)
        {
            m_sPath = _sPath;
        }

        /// <summary>
        /// Reads the primary HDU: its header, then NAXIS2 rows of NAXIS1 values of the BITPIX type.
        /// </summary>
        public BasicHDU ReadHDU()
        {
            using (FileStream fs = File.OpenRead(m_sPath))
            {
                Header h = new Header();
                byte[] card = new byte[CardSize];
                int iCards = 0;
                while (true)
                {
                    ReadFully(fs, card);
                    iCards++;
                    HeaderCard hc = new HeaderCard(Encoding.ASCII.GetString(card));
                    if (hc.Key == "END")
                        break;
                    h.Cards.Add(hc);
                }
                // The data starts at the next block boundary after the END card.
                fs.Seek((BlockSize - (iCards * CardSize) % BlockSize) % BlockSize, SeekOrigin.Current);

                Type tElement = ElementType(int.Parse(h.FindCard("BITPIX").Value));
                int iSize = Buffer.ByteLength(Array.CreateInstance(tElement, 1));
                int iWidth = int.Parse(h.FindCard("NAXIS1").Value);
                int iHeight = int.Parse(h.FindCard("NAXIS2").Value);

                Array rows = Array.CreateInstance(tElement.MakeArrayType(), iHeight);
                byte[] bytes = new byte[iWidth * iSize];
                for (int i = 0; i < iHeight; i++)
                {
                    ReadFully(fs, bytes);
                    if (BitConverter.IsLittleEndian)
                        for (int j = 0; j < bytes.Length; j += iSize)
                            Array.Reverse(bytes, j, iSize);
                    Array row = Array.CreateInstance(tElement, iWidth);
                    Buffer.BlockCopy(bytes, 0, row, 0, bytes.Length);
                    rows.SetValue(row, i);
                }
                return new BasicHDU(h, new Data(rows));
            }
        }

        static Type ElementType(int _iBitPix)
        {
            switch (_iBitPix)
            {
                case 8: return typeof(byte);
                case 16: return typeof(short);
                case 32: return typeof(int);
                case 64: return typeof(long);
                case -32: return typeof(float);
                case -64: return typeof(double);
                default: throw new FormatException("Unknown BITPIX " + _iBitPix);
            }
        }

        static void ReadFully(Stream _s, byte[] _buffer)
        {
            int iRead = 0;
            while (iRead < _buffer.Length)
            {
                int n = _s.Read(_buffer, iRead, _buffer.Length - iRead);
                if (n == 0)
                    throw new EndOfStreamException("FITS file ends early");
                iRead += n;
            }
        }
    }

    /// <summary>
    /// One header-data unit: its header and its data.
    /// </summary>
    public class BasicHDU
    {
        public Header Header { get; private set; }
        public Data Data { get; private set; }

        public BasicHDU(Header _Header, Data _Data)
        {
            Header = _Header;
            Data = _Data;
        }
    }

    /// <summary>
    /// The image data: an array of rows, each an array of the BITPIX element type.
    /// </summary>
    public class Data
    {
        public object DataArray { get; private set; }

        public Data(object _DataArray)
        {
            DataArray = _DataArray;
        }
    }
}
