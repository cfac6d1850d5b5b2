/*
 * Rounds to a given number of decimal places through Math.Round, whose default midpoint rounding
 * is to even.
 */
using System;

namespace BelvaNo.Extensions.Double
{
    public static class DoubleExtensions
    {
        public static double Round(this double value, int places)
        {
            return Math.Round(value, places);
        }
    }
}
