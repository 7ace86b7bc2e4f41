using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Helpers;

public static class UrlHelper
{
    /// <summary>
    /// Strips the query, then limits the URL to maxLength characters. Null gives an empty string.
    /// </summary>
    public static string TrimUrlQuery(string url, int maxLength = 255) {
        var retVal = url ?? string.Empty;
        if(Uri.TryCreate(url, UriKind.Absolute, out var actualUrl) && !string.IsNullOrEmpty(actualUrl.Query))
        {
            // Every occurrence of the query text is removed, and anything from a leftover '?'
            // onward is cut as well.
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
        
        var byteCount = System.Text.Encoding.UTF8.GetByteCount(retVal);
        if (byteCount <= retVal.Length) {
            return retVal;
        }
        
        // Shortens by the extra UTF-8 bytes: a 10-char string of 13 bytes is cut to 7 chars. The
        // result is not guaranteed to fit in the original character count as bytes.
        byteCount = Math.Max(0, retVal.Length - (byteCount - retVal.Length));
        retVal = retVal[..byteCount];

        return retVal;
    }
}
