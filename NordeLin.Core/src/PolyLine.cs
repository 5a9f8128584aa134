namespace NordeLin.Core
{
    /// <summary>
    /// One edge of a polygon zone.
    /// </summary>
    public class PolyLine
    {
        public PolyLine(PolyPoint startPoint, PolyPoint endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public PolyPoint StartPoint { get; }

        public PolyPoint EndPoint { get; }
    }
}
