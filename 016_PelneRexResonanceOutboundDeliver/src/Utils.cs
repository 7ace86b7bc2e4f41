using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PelneRex.Resonance.OutboundDelivery
{
    internal sealed class Utils
    {
        public static string EncodeNonAsciiCharacters(string value)
        {
            var sb = new StringBuilder(128);

            foreach (char c in value)
            {
                if (c == '#')
                {
                    var hex = "\\u" + ((int)c).ToString("x4");
                    sb.Append(hex);
                }
                else if (c > 127)
                {
                    string encodedValue = "\\u" + ((int)c).ToString("x4");
                    sb.Append(encodedValue);
                }
                else
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Only four hex digits are decoded; any other \u sequence is left as it is.
        /// </summary>
        public static string DecodeNonAsciiCharacters(string value)
        {
            return Regex.Replace(value,
                @"\\u(?<Value>[a-fA-F0-9]{4})",
                m => ((char)int.Parse(m.Groups["Value"].Value, System.Globalization.NumberStyles.HexNumber)).ToString());
        }
    }
}
