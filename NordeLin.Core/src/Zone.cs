namespace NordeLin.Core
{
    /// <summary>
    /// A rectangular zone on a camera image. Position and size are fractions of the image, so a
    /// zone fits any image size.
    /// </summary>
    public class Zone
    {
        public string ZoneId { get; set; }

        public Point ZonePosition { get; set; }

        public Size ZoneSize { get; set; }

        public Color color { get; set; }
    }
}
