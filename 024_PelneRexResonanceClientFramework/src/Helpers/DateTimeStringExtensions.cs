using System;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// StringHelper.GetDateTimeString in the form the client's converters call it: date.GetDateTimeString(ignoreSeconds).
    /// </summary>
    public static class DateTimeStringExtensions
    {
        public static string GetDateTimeString(this DateTime value, bool ignoreSeconds)
        {
            return StringHelper.GetDateTimeString(value, ignoreSeconds);
        }

        public static string GetDateTimeString(this DateTime? value, bool ignoreSeconds)
        {
            return StringHelper.GetDateTimeString(value, ignoreSeconds);
        }
    }
}
