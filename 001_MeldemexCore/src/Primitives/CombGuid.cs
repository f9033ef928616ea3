using System;

namespace Meldemex.Core.Primitives
{
    // http://training.pluralsight.com/bb8c7c87-09e7-4ea3-8df1-1f60f60f35dc/c7f34bf5-683c-4ab2-9792-31be61bfb395
    // http://www.codeproject.com/Articles/388157/GUIDs-as-fast-primary-keys-under-multiple-database
    public static class CombGuid
    {
        /// <summary>
        /// Creates a sequential GUID: a random GUID whose last 6 bytes are
        /// replaced by a timestamp (days since 1900 and the time of day),
        /// since SQL Server's GUID comparer evaluates those bytes first
        /// when ordering.
        /// </summary>
        /// <returns>new unique identifier</returns>
        public static Guid NewGuid()
        {
            //randomly generated GUID
            var guid = Guid.NewGuid().ToByteArray();

            // get the days and milliseconds which will be used to build the byte string
            var now = DateTime.Now;
            // Elapsed span since 1900-01-01; only its whole days are used.
            var days = new TimeSpan(now.Ticks - new DateTime(1900, 1, 1).Ticks);
            var milliseconds = now.TimeOfDay;

            // convert to a byte array
            var daysArray = BitConverter.GetBytes(days.Days);
            // Time of day in units of about 3.33 ms, matching SQL Server datetime precision. A
            // full day is about 25.9 million units, which fits in the 4 bytes copied.
            var millisecondsArray = BitConverter.GetBytes((long)(milliseconds.TotalMilliseconds / 3.333333));

            // reverse the bytes to match SQL Servers ordering
            Array.Reverse(daysArray);
            // Bytes are reversed to big-endian so the most significant bytes land first in the
            // GUID tail.
            Array.Reverse(millisecondsArray);

            // copy the bytes into the guid
            Array.Copy(daysArray, daysArray.Length - 2, guid, guid.Length - 6, 2);
            // The last 6 bytes become 2 bytes of days plus 4 bytes of time. The day count wraps
            // every 65,536 days.
            Array.Copy(millisecondsArray, millisecondsArray.Length - 4, guid, guid.Length - 4, 4);

            return new Guid(guid);
        }
    }
}
