/*
 * Converts values to JSON text and escapes characters above ASCII as backslash-u hex sequences,
 * with a regex-based reverse step. Serialize picks a serializer by runtime type, and for
 * non-strings it passes the JSON through EncodeNonAsciiCharacters. DecodeNonAsciiCharacters turns
 * those escapes back into characters.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using Newtonsoft.Json;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship
{
    sealed partial class Utils
    {
        /// <summary>
        /// Throws for null input. Strings go through JsonConvert.ToString, which returns a quoted
        /// JSON literal and is not passed to the escaping step. Other types go through
        /// DataContractJsonSerializer, and the UTF-8 text it writes is then escaped.
        /// </summary>
        public static string Serialize<T>(T objectToSerialize)
        {
            if (objectToSerialize == null)
            {
                throw PelneRexException.ArgumentNullException(nameof(objectToSerialize));
            }

            // Use JsonConvert to serialize string object as with DataContractJsonSerializer serializer
            // it encode backslashes in strings (\\ instead of \)
            Type sourceType = objectToSerialize.GetType();
            if (sourceType == typeof(string))
            {
                return JsonConvert.ToString(objectToSerialize);
            }

            // Use DataContractJsonSerializer to serialize non-string object
            DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(sourceType);
            using (MemoryStream memoryStream = new MemoryStream())
            {
                jsonSerializer.WriteObject(memoryStream, objectToSerialize);
                return EncodeNonAsciiCharacters(Encoding.UTF8.GetString(memoryStream.ToArray(), 0, (int)memoryStream.Length));
            }
        }

        /// <summary>
        /// Returns null, empty or whitespace-only input unchanged. Otherwise it works on UTF-16
        /// code units, so a character outside the basic plane becomes two escapes, one per
        /// surrogate.
        /// </summary>
        public static string EncodeNonAsciiCharacters(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return value;
            }

            StringBuilder stringBuilder = new StringBuilder(128);
            char[] charArray = value.ToCharArray();
            for (long i = 0; i < charArray.Length; i++)
            {
                char c = charArray[i];
                // A '#' right after '&' is kept as-is, as is a '#' followed by '.'. Any other '#'
                // is escaped, for example "a#b" becomes "a" + two backslashes + "u0023b".
                if (i > 0 && charArray[i - 1] == '&' && c == '#')
                {
                    stringBuilder.Append(c);
                }
                else
                {
                    if (c == '#')
                    {
                        if (i + 1 < charArray.Length && charArray[i + 1] == '.')
                        {
                            stringBuilder.Append(c);
                        }
                        else
                        {
                            stringBuilder.Append("\\\\u" + ((int)c).ToString("x4"));
                        }
                    }
                    else if (c > 127)
                    {
                        // Every char above 127 is escaped the same way. For example 'é' (233)
                        // becomes two backslashes followed by "u00e9".
                        stringBuilder.Append("\\\\u" + ((int)c).ToString("x4"));
                    }
                    else
                    {
                        stringBuilder.Append(c);
                    }
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Replaces each backslash-u escape with the character for its four hex digits. For example
        /// two backslashes followed by "u00e9" gives "é", so it reverses EncodeNonAsciiCharacters,
        /// including escaped '#'.
        /// </summary>
        public static string DecodeNonAsciiCharacters(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return value;
            }

            value = DecodeNonAsciiCharRegex()
                     .Replace(value,
                         match => ((char)
                            int.Parse(match.Groups["Value"].Value, NumberStyles.HexNumber)).ToString()
                     );
            // The doubled escape is consumed by the regex; any backslash that was literal text is kept.
            return value;
        }

        /// <summary>
        /// Matches one or two backslashes, 'u' and exactly four hex digits of either case. It
        /// captures the digits as "Value" for the replacement above.
        /// </summary>
        [System.Text.RegularExpressions.GeneratedRegex(@"\\{1,2}u(?<Value>[a-fA-F0-9]{4})")]
        private static partial Regex DecodeNonAsciiCharRegex();  
    }
}
