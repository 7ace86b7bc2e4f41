/*
 * Two string checks: one accepts strings whose lowercased characters are all a–z, digits or
 * hyphens, and the other accepts digits only once commas are removed.
 */
using System.Text.RegularExpressions;

namespace PelneRex.Plugins.Helpers
{
    public static class InputValidationHelper
    {
        public static bool IsValidAlphaNumericWithHyphen(string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return false;
            }

            var charArray = source.ToLower().ToCharArray();
            foreach (char ch in charArray)
            {
                int ascii = ch;
                // Codes 97–122 are a–z, 48–57 are digits and 45 is the hyphen. So "Ab-9" passes,
                // while "a_b" and "a b" fail.
                if (ascii is >= 97 and <= 122 or >= 48 and <= 57 or 45)
                {
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        public static bool IsValidNumericValues(string source)
        {
            if (string.IsNullOrWhiteSpace(source))
            {
                return false;
            }

            // Commas are dropped first, so "1,234" passes while "1.5" and "-3" fail.
            var usStringNumber = source.Replace(",", string.Empty);
            var regEx = new Regex("^[0-9]*$");
            var isNumeric = regEx.IsMatch(usStringNumber);

            return isNumeric;
        }
    }
}
