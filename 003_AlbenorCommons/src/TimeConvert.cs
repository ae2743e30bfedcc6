/*
 * Converts a DateTime to whole milliseconds since the Unix epoch, moving it to UTC first, so a
 * DateTime of Unspecified kind counts as local time.
 */
using System;

namespace Albenor.Commons
{
    public static class TimeConvert
    {
        private static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC.
        /// </summary>
        public static long ToUnixTimestamp(DateTime time)
        {
            return (long)(time.ToUniversalTime() - EPOCH).TotalMilliseconds;
        }
    }
}
