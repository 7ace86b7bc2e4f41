using System;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    /// <summary>
    /// Helpers for the values SendGrid exchanges: Unix timestamps (whole seconds, UTC) and JSON
    /// text for the personalization headers.
    /// </summary>
    internal static class Utils
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Seconds from the Unix epoch; a value that is not UTC is converted to UTC first.
        /// </summary>
        public static double DateTimeToUnixTimestamp(DateTime value)
        {
            var utc = value.Kind == DateTimeKind.Utc ? value : value.ToUniversalTime();
            return (utc - UnixEpoch).TotalSeconds;
        }

        public static DateTime UnixTimestampToDateTime(long seconds)
        {
            return UnixEpoch.AddSeconds(seconds);
        }

        /// <summary>
        /// The value as JSON text (a string key or leaf becomes a quoted JSON string).
        /// </summary>
        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// Writes every character above 127 as a \uXXXX escape, so the header stays ASCII.
        /// </summary>
        public static string EncodeNonAsciiCharacters(string value)
        {
            var sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c > 127)
                {
                    sb.Append("\\u").Append(((int)c).ToString("x4"));
                }
                else
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// The reverse of EncodeNonAsciiCharacters: every \uXXXX escape becomes its character again
        /// (the merged content and the subject of the SMTP payload); null stays null.
        /// </summary>
        public static string? DecodeNonAsciiCharacters(string? value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            return Regex.Replace(value, @"\\u([0-9a-fA-F]{4})",
                m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }
    }
}
