using System.Text.RegularExpressions;

namespace PelneRex.Azure.Shared.AzurePushDirect
{
    [System.ComponentModel.Localizable(false)]
    public sealed class Utils
    {

        /// <summary>
        /// Replaces \uXXXX escape sequences with the characters they encode.
        /// </summary>
        public static string DecodeNonAsciiCharacters(string value)
        {
            return Regex.Replace(
                value,
                @"\\u(?<Value>[a-fA-F0-9]{4})",
                m => ((char)int.Parse(m.Groups["Value"].Value,
                    System.Globalization.NumberStyles.HexNumber)).ToString());
        }
    }
}
