/*
 * Describes how long ago a DateTime was, in words, measured against the local clock. Anything
 * older than a week comes back as a short date.
 */
using System;

namespace BelvaNo.Extensions.DateTimeExtensions
{
    public static class DateTimeExtensions
    {
        public static string ToReadableTime(this DateTime value)
        {
            TimeSpan ts = DateTime.Now.Subtract(value);
            // Needs more than 7 whole days, so exactly 7 days still gives "7 days ago" and 8 days
            // gives the date.
            if (ts.Days > 7)
            {
                return value.ToShortDateString();
            }
            // The nested checks report only the largest nonzero unit and drop the rest, e.g. 1 h
            // 40 min gives "1 hour ago". A span under one second gives "Now".
            if (ts.Days == 0)
            {
                if (ts.Hours == 0)
                {
                    if (ts.Minutes == 0)
                    {
                        if (ts.Seconds > 0)
                        {
                            return string.Format("{0} second{1} ago", ts.Seconds, ts.Seconds != 1 ? "s" : string.Empty);
                        }
                        return "Now";
                    }
                    return string.Format("{0} minute{1} ago", ts.Minutes, ts.Minutes != 1 ? "s" : string.Empty);
                }
                return string.Format("{0} hour{1} ago", ts.Hours, ts.Hours != 1 ? "s" : string.Empty);
            }
            return string.Format("{0} day{1} ago", ts.Days, ts.Days != 1 ? "s" : string.Empty);
        }
    }
}
