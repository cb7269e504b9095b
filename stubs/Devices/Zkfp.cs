// Stand-in for the clocking terminals and their SDKs, written from the project's callers: the ZK USB fingerprint
// reader used for proof of life. The reader is simulated by the terminal file "usb" of the data folder: the
// finger on its sensor is the template of its event list's last "finger" event (or of its first user's first
// finger), and the image is drawn from that template.
using System;
using System.Drawing;
using System.Linq;
using DeviceConnections;
using libzkfpcsharp;

namespace ZK
{
    /// <summary>
    /// The open USB reader: its sensor size, its template store and the last captured image.
    /// </summary>
    public static class Zkfp
    {
        public static zkfp _zkFP = new zkfp();
        public static IntPtr mhDB = IntPtr.Zero;
        public static int mfpWidth;
        public static int mfpHeight;
        /// <summary>The reader is open and capturing.</summary>
        public static bool bStart;
        public static Bitmap mCapBmp = new Bitmap(1, 1);

        /// <summary>
        /// Opens the reader for a validation of the given employee: true when a reader is attached.
        /// </summary>
        public static bool GetDevicesFromDB(string idEmployee)
        {
            bStart = _zkFP.Open();
            if (bStart)
            {
                mfpWidth = _zkFP.Width;
                mfpHeight = _zkFP.Height;
                mhDB = new IntPtr(1);
            }
            return bStart;
        }
    }
}

namespace libzkfpcsharp
{
    public class zkfp
    {
        public const int ZKFP_ERR_OK = 0;
        public const int ZKFP_ERR_NOT_OPENED = -1;
        public const int ZKFP_ERR_CAPTURE = -8;

        public int Width { get; private set; } = 256;
        public int Height { get; private set; } = 288;
        public zkfpUtils Utils { get; } = new zkfpUtils();

        internal bool Open()
        {
            return Terminals.Exists(null, 0);
        }

        /// <summary>
        /// Reads the finger on the sensor: its image into imgBuffer, its template into template.
        /// </summary>
        public int AcqFingerprint(IntPtr db, int width, int height, byte[] imgBuffer, byte[] template)
        {
            SimulatedTerminal reader = Terminals.Read(null, 0);
            if (reader == null)
                return ZKFP_ERR_NOT_OPENED;
            string finger = reader.Events.Where(e => e.Kind == "finger").Select(e => e.Template).LastOrDefault()
                ?? reader.Users.SelectMany(u => u.Fingers).Select(f => f.Template).FirstOrDefault();
            if (string.IsNullOrEmpty(finger))
                return ZKFP_ERR_CAPTURE;
            byte[] tmp = Convert.FromBase64String(finger);
            Array.Clear(template, 0, template.Length);
            Array.Copy(tmp, template, Math.Min(tmp.Length, template.Length));
            for (int i = 0; i < imgBuffer.Length; i++)
                imgBuffer[i] = tmp.Length == 0 ? (byte)255 : tmp[i % tmp.Length];
            return ZKFP_ERR_OK;
        }

        /// <summary>
        /// Two templates match when they hold the same data (trailing zero bytes of a buffer aside).
        /// </summary>
        public bool MatchFingerprint(IntPtr db, byte[] template1, byte[] template2)
        {
            if (template1 == null || template2 == null)
                return false;
            int n1 = Used(template1), n2 = Used(template2);
            return n1 > 0 && n1 == n2 && template1.Take(n1).SequenceEqual(template2.Take(n2));
        }

        private static int Used(byte[] b)
        {
            int n = b.Length;
            while (n > 0 && b[n - 1] == 0)
                n--;
            return n;
        }
    }

    public class zkfpUtils
    {
        /// <summary>
        /// A grey-scale picture of a raw sensor image (one byte a pixel).
        /// </summary>
        public Bitmap CreateBitmapFromFmr(byte[] buffer, int width, int height)
        {
            Bitmap bmp = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    int v = buffer[y * width + x];
                    bmp.SetPixel(x, y, Color.FromArgb(v, v, v));
                }
            return bmp;
        }
    }
}
