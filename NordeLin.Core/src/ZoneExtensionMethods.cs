/*
 * Scales a zone's position and size, treated as fractions of an image, into absolute coordinates
 * for a new image size, returning a new Zone.
 */
namespace NordeLin.Core
{
    public static class ZoneExtensionMethods
    {
        public static Zone TranslateToNewImageSize(this Zone inputZone, Size newSize)
        {
            float desiredImageStartX = newSize.Width * inputZone.ZonePosition.X;
            float desiredImageStartY = newSize.Height * inputZone.ZonePosition.Y;
            float desiredImageWidth = newSize.Width * inputZone.ZoneSize.Width;
            float desiredImageHeight = newSize.Height * inputZone.ZoneSize.Height;
            // Example: width 400 and X 0.25 give start X 100; id and color are copied, and the
            // input zone is left unchanged.
            return new Zone
            {
                ZoneId = inputZone.ZoneId,
                ZonePosition = new Point(desiredImageStartX, desiredImageStartY),
                ZoneSize = new Size(desiredImageWidth, desiredImageHeight),
                color = inputZone.color
            };
        }
    }
}
