/*
 * Strips the query from an absolute URL and shortens the result to at most maxLength characters
 * and at most maxLength UTF-8 bytes. Relative or unparseable URLs keep their query.
 */
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Helpers;

public static class UrlHelper
{
    public static string TrimUrlQuery(string url, int maxLength = 255) {
        var retVal = url ?? string.Empty;
        if(Uri.TryCreate(url, UriKind.Absolute, out var actualUrl) && !string.IsNullOrEmpty(actualUrl.Query))
        {
            // Every occurrence of the query text is removed, and then anything from a remaining
            // '?' onward is cut.
            retVal = url?.Replace(actualUrl.Query, string.Empty);
            var ndx = retVal?.IndexOf('?');
            if(ndx.HasValue && ndx != -1) {
                retVal = retVal?[..ndx.Value];
            }
        }

        if (string.IsNullOrEmpty(retVal)) {
            return string.Empty;
        }

        if (retVal.Length > maxLength) {
            retVal = retVal[..maxLength];
        }
        
        // For example, with maxLength 5, "aébcd" is five characters but six bytes, so the loop
        // below drops "d" to give "aébc".
        var byteCount = System.Text.Encoding.UTF8.GetByteCount(retVal);
        if (byteCount <= maxLength) {
            return retVal;
        }
        
        // Characters are taken off the end until the byte count fits maxLength.
        while (byteCount > maxLength && retVal.Length > 0) {
            retVal = retVal[..^1];
            byteCount = System.Text.Encoding.UTF8.GetByteCount(retVal);
        }

        return retVal;
    }
}
