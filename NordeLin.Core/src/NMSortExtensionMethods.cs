using System;
using System.Collections.Generic;

namespace NordeLin.Core
{
    public static class NMSortExtensionMethods
    {
        /// <summary>
        /// Performs a simple, stable in-place sort using the given comparison function.
        /// 
        /// The comparison function should return a negative integer if x is lesser than y, and a positive integer
        /// if x is greater than y.
        /// </summary>
        public static void SlowStableInPlaceSort<T>(this IList<T> list, Comparison<T> comparison)
        {
            // Bubble sort, quadratic; only adjacent strictly-lower pairs swap, which keeps equal
            // items in their order.
            bool swapped;
            do
            {
                swapped = false;
                // Walks right to left, so each pass moves the smallest remaining item to the
                // front.
                for (var i = list.Count - 1; i >= 1; i--)
                {
                    if (comparison.Invoke(list[i], list[i-1]) < 0)
                    {
                        var temp = list[i - 1];
                        list[i - 1] = list[i];
                        list[i] = temp;
                        swapped = true;
                    }
                }
            } while (swapped);
        }
    }
}
