/*
 * Holds a 2D point with float coordinates, serialized as lowercase x and y, and supplies vector
 * math on it: distance, midpoint, tolerant comparison, addition, subtraction, scaling, dot and
 * cross products. Every operation returns a new point and leaves its operands unchanged.
 */
using System;
using Newtonsoft.Json;
namespace NordeLin.Core
{
    public class PolyPoint
    {
        public PolyPoint(){
            // NaN marks an unset point; any comparison with NaN is false, so Equals never matches
            // such a point, not even itself.
            X = float.NaN;
            Y = float.NaN;
        }

        public PolyPoint(float x, float y)
        {
            X = x;
            Y = y;
        }

        public PolyPoint(double x, double y){
            X = (float)x;
            Y = (float)y;
        }

        public PolyPoint(Tuple<float, float> point)
        {
            X = point.Item1;
            Y = point.Item2;
        }

        [JsonProperty(PropertyName = "x")]
        public float X { get; set; }

        [JsonProperty(PropertyName = "y")]
        public float Y { get; set; }

        /// <summary>
        /// Built fresh on each access, so changing a returned point cannot alter later zero points.
        /// </summary>
        [JsonIgnore]
        public static PolyPoint ZeroPoint { get { return new PolyPoint(0f, 0f); } }

        /// <summary>
        /// Euclidean length of the difference, e.g. (0,0) to (3,4) gives sqrt(9+16) = 5.
        /// </summary>
        public float Distance(PolyPoint point) {
            return (float)Math.Sqrt(Math.Pow(X - point.X, 2d) + Math.Pow(Y - point.Y, 2d));
        }

        public PolyPoint Middle(PolyPoint point) {
            var x = (X + point.X) / 2;
            var y = (Y + point.Y) / 2;

            return new PolyPoint(x, y);
        }

        /// <summary>
        /// Each axis is checked on its own against 0.01, so (0,0) matches (0.009,0.009) but not
        /// (0.01,0); this overload does not replace object.Equals.
        /// </summary>
        public bool Equals(PolyPoint point) {
            var epsilon = 0.01f;
            var distanceX = Math.Abs(X - point.X);
            var distanceY = Math.Abs(Y - point.Y);

            return distanceX < epsilon && distanceY <  epsilon;
        }

        public Tuple<float, float> ToTuple(){
            return new Tuple<float, float>(X, Y);
        }

        public static PolyPoint operator -(PolyPoint point1, PolyPoint point2)
        {
            return new PolyPoint(point1.X - point2.X, point1.Y - point2.Y);
        }       

        public static PolyPoint operator +(PolyPoint point1, PolyPoint point2)
        {
            return new PolyPoint(point1.X + point2.X, point1.Y + point2.Y);
        }

        /// <summary>
        /// Dot product, e.g. (1,2)*(3,4) = 3+8 = 11.
        /// </summary>
        public static double operator *(PolyPoint point1, PolyPoint point2)
        {
            return point1.X * point2.X + point1.Y * point2.Y;
        }

        public static PolyPoint operator *(PolyPoint point, double multiplyer)
        {
            return new PolyPoint(point.X * multiplyer, point.Y * multiplyer);
        }

        public static PolyPoint operator *(double multiplyer, PolyPoint point)
        {
            return new PolyPoint(point.X * multiplyer, point.Y * multiplyer);
        }

        /// <summary>
        /// Scalar 2D cross product whose sign gives the turn direction, e.g. (1,0) cross (0,1) = 1.
        /// </summary>
        public double Cross(PolyPoint point)
        {
            return X * point.Y - Y * point.X;
        }
    }
}
