/*
 * Encodes a string as a QR code Bitmap of the given width.
 */
using Android.Graphics;

namespace NordeLin.UI.Droid
{
    public interface IQRCodeGenerator
    {
		Bitmap EncodeAsBitmap(string str, int width);
    }
}
