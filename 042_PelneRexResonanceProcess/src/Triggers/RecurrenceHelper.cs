using PelneRex.Shared;
using System;
using System.Diagnostics.CodeAnalysis;
using TimeZoneConverter;
namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Time zone conversions between the server's local zone and a client zone given as an IANA or
    /// Windows id, resolved through TZConvert.
    /// </summary>
    internal static class RecurrenceHelper
    {
        /// <summary>
        /// Converts the "server" time to the "client" time using the client's timezone property.
        /// </summary>
        /// <param name="serverTime">The server's date/time.</param>
        /// <param name="clientTimezoneInfoID">The client's timezone.</param>
        /// <returns>Returns the client's date/time for the server's date/time.</returns>
        internal static DateTime ConvertToClientTime(DateTime serverTime, string clientTimezoneInfoID)
        {
            try
            {
                // Sometimes the OS timezone ID isn't the same as the timezone ID platform-independent
                // e.g. MDN timezone id / TZdb id => OS timezone id
                // America/Montreal => Canada Standard Time
                // Pacific/Honolulu => Hawaiian Standard Time
                return TimeZoneInfo.ConvertTime(serverTime, TimeZoneInfo.Local, TZConvert.GetTimeZoneInfo(clientTimezoneInfoID));
            }
            catch (ArgumentException)
            {
                return TimeZoneInfo.ConvertTime(serverTime, TimeZoneInfo.Local, TZConvert.GetTimeZoneInfo(clientTimezoneInfoID));
            }
        }

        /// <summary>
        /// Converts the "client" time to the "server" time using the client's timezone property.
        /// </summary>
        /// <param name="clientTime">The client's date/time.</param>
        /// <param name="clientTimezoneInfoID">The client's timezone.</param>
        /// <returns>Returns the server's date/time for the client's date/time.</returns>
        internal static DateTime ConvertToServerTime(DateTime clientTime, string clientTimezoneInfoID)
        {
            // Throws if clientTime falls in the client zone's DST gap; call ValidateDateTime
            // first.
            return TimeZoneInfo.ConvertTime(clientTime, TZConvert.GetTimeZoneInfo(clientTimezoneInfoID), TimeZoneInfo.Local);
        }

        /// <summary>
        /// Checks time to make sure we aren't hitting invalid times, which is scenario that can happen when using different timezones adjusting for daylight savings.
        /// </summary>
        /// <param name="time">Date/Time to validate</param>
        /// <param name="timezoneInfoID">timezone</param>
        /// <returns>Validated date/time.</returns>
        internal static DateTime ValidateDateTime(DateTime time, string timezoneInfoID)
        {
            // Steps forward one hour at a time out of a DST gap, at most 24 times; for example
            // 02:30 on a spring-forward night becomes 03:30.
            int monitor = 0;
            while (TZConvert.GetTimeZoneInfo(timezoneInfoID).IsInvalidTime(time) && monitor < 24)
            {
                time = time.AddHours(1);
                ++monitor;
            }

            return time;
        }

        /// <summary>
        /// Checks local time to make sure we aren't hitting invalid times, which is scenario that can happen when using different timezones adjusting for daylight savings.
        /// </summary>
        /// <param name="time">Date/Time to validate</param>
        /// <returns>Validated date/time.</returns>
        internal static DateTime ValidateLocalDateTime(DateTime time)
        {
            // Same gap handling as ValidateDateTime, but against the server's own zone.
            int monitor = 0;
            while (TimeZoneInfo.Local.IsInvalidTime(time) && monitor < 24)
            {
                time = time.AddHours(1);
                ++monitor;
            }

            return time;
        }

        /// <summary>
        /// Gets the date/time on the client for "NOW" time.
        /// </summary>
        /// <param name="clientTimezoneInfoID">The client timezone information identifier.</param>
        /// <returns>Date/time on the client.</returns>
        internal static DateTime GetClientTimeNow(string clientTimezoneInfoID)
        {
            return TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.Local, TZConvert.GetTimeZoneInfo(clientTimezoneInfoID));
        }

        /// <summary>
        /// Gets the difference between now and the next trigger scheduled time (local time).
        /// </summary>
        /// <param name="scheduledTime">Time next trigger in local server time.</param>
        /// <returns>Returns the TimeSpan representing the number of hours, minutes, seconds and milliseconds difference for scheduledTime.LocalDateTime compared to the local time of the server.</returns>
        internal static TimeSpan GetDifferenceToNow(DateTime scheduledTime)
        {
            TimeSpan result;
            try
            {
                var localTimeNow = DateTime.Now;

                // make sure its accounting for DST -- the local server could be used to schedule in different timezone, thus its DST offset could be changing between now and the trigger scheduled time.
                TimeSpan utcOffset = TimeZoneInfo.Local.GetUtcOffset(localTimeNow);
                // The offset at the scheduled time can differ from the one now when a DST change
                // lies between them.
                TimeSpan scheduledTimeUtcOffset = TimeZoneInfo.Local.GetUtcOffset(scheduledTime);
                result = scheduledTime.Subtract(localTimeNow);
                // Removes the offset change so the span is real elapsed time: now at UTC-5,
                // scheduled at UTC-4 means one hour is subtracted.
                result = result.Subtract(scheduledTimeUtcOffset.Subtract(utcOffset));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

            return result;
        }
    }
}
