namespace NordeLin.Core
{
    public static class MathUtils
    {
        /// <summary>
        /// The result is (point - start) * 100 / (end - start). For example, start 10, end 30 and
        /// point 15 give 25. Equal endpoints divide by zero.
        /// </summary>
        public static float GetPercentOfPointOnLine(float startPoint, float endPoint, float point)
        {
            float range = endPoint - startPoint;

            float percentPerUnit = 100.0f / range;

            float pointMinusStart = point - startPoint;

            return pointMinusStart * percentPerUnit;
        }

        /// <summary>
        /// This is the inverse of GetPercentOfPointOnLine: start + percent * (end - start) / 100.
        /// For example, start 10, end 30 and percent 25 give 15.
        /// </summary>
        public static float GetPointFromPercentOnLine(float startPoint, float endPoint, float percent)
        {
            float range = endPoint - startPoint;

            float percentPerUnit = 100.0f / range;

            float pointMinusStart = percent / percentPerUnit;

            return startPoint + pointMinusStart;
        }
    }
}
