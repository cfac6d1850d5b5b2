/*
 * Extension method rounding a double to given decimal places.
 */
using System;

namespace BelvaNo.Extensions.DoubleExtensions
{
    public static class DoubleExtensions
    {
        public static double Round(this double value, int places)
        {
            // Midpoints round to even, so 2.5 becomes 2.
            return Math.Round(value, places);
        }
    }
}
