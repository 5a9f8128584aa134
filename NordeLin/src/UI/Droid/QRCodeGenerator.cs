/*
 * Renders a string as a square QR code bitmap: ZXing encodes it into a cell matrix with no
 * quiet-zone margin, and each cell becomes an opaque black or white pixel in a new ARGB bitmap.
 */
using Android.Graphics;
using ZXing;
using ZXing.Common;

namespace NordeLin.UI.Droid
{
    public class QRCodeGenerator : IQRCodeGenerator
    {
        int WHITE = Color.White.ToArgb();
        int BLACK = Color.Black.ToArgb();

        public QRCodeGenerator()
        {
        }

        public Bitmap EncodeAsBitmap(string str, int width)
        {
            var hints = new System.Collections.Generic.Dictionary<EncodeHintType, object>();
            hints.Add(EncodeHintType.MARGIN, 0);

            MultiFormatWriter writer = new MultiFormatWriter();
            BitMatrix result = writer.encode(str, ZXing.BarcodeFormat.QR_CODE, width, width, hints);

            // Size comes from the returned matrix rather than from width.
            int w = result.Width;
            int h = result.Height;
            int[] pixels = new int[w * h];
            for (int y = 0; y < h; y++)
            {
                // Pixels are row-major, so with w = 100 row y = 2 starts at index 200, matching
                // the stride w passed to SetPixels.
                int offset = y * w;
                for (int x = 0; x < w; x++)
                {
                    pixels[offset + x] = result[x, y] ? BLACK : WHITE;
                }
            }

            Bitmap bitmap = Bitmap.CreateBitmap(w, h, Bitmap.Config.Argb8888);
            bitmap.SetPixels(pixels, 0, w, 0, 0, w, h);
            return bitmap;
        }
    }
}
