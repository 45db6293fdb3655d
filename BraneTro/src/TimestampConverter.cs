using System;

namespace BraneTro
{
    /// <summary>
    /// Unix time in whole seconds, the unit of the server's "ts" values and of TimestampData.DayInterval.
    /// </summary>
    public static class TimestampConverter
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static int ConvertToUnixTimestamp(DateTime date)
        {
            return (int)(date.ToUniversalTime() - UnixEpoch).TotalSeconds;
        }

        public static int GetCurrentTimestamp()
        {
            return ConvertToUnixTimestamp(DateTime.UtcNow);
        }
    }
}
