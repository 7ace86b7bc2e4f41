/*
 * Makes a file name usable on a web page. Quotes, angle brackets, spaces, ampersands, the listed
 * symbols and plus signs all become underscores. Every period except the last also becomes an
 * underscore, and ".htm" is appended when no period remains. Null or empty input gives an empty
 * string.
 */
using System.Text.RegularExpressions;

namespace PelneRex.Resonance.Process.Helpers
{
    public static class FilenameService
    {
        public static string ValidateFilenameForWebPage(string existingName)
        {
            if (!string.IsNullOrEmpty(existingName))
            {
                string specialCharRegex = "[&\"'< >]";
                string notAllowedSymbols = "[\\[\\](){}!@#$*,?/|~%^=;:£`]";
                string replacedStr = Regex.Replace(existingName, specialCharRegex, "_");
                replacedStr = Regex.Replace(replacedStr, notAllowedSymbols, "_");
                replacedStr = Regex.Replace(replacedStr, "[+]", "_");
                char replacePeriod = '.';
                Regex regex = new Regex(Regex.Escape(replacePeriod.ToString()));
                // For "a.b.c", the count of periods is 2, so 1 is replaced from the left, giving
                // "a_b.c". With no periods the count is -1, which Regex treats as no limit, but
                // there is nothing to replace.
                int replaceCount = replacedStr.Count((char s) => s == replacePeriod) - 1;
                replacedStr = regex.Replace(replacedStr, "_", replaceCount);
                if (replacedStr.IndexOf('.') < 0)
                {
                    replacedStr += ".htm";
                }

                return replacedStr;
            }

            return string.Empty;
        }
    }
}
