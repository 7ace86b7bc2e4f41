using System;
using System.Text;

namespace PelneRex.Plugins.Helpers
{
    /// <summary>
    /// The helper class for urls. It's used to create fake (therefore safe way to generate
    /// file names otherwise based on urls as input.
    /// </summary>
    public static class UrlHelper
    {
        /// <summary>
        /// Gets the url without query part to don't contain sensitive data in name.
        /// </summary>
        /// <param name="url">The input url.</param>
        /// <param name="maxLength">The maximum url length to be cut at.</param>
        /// <returns>The url without query string part.</returns>
        public static string TrimUrlQuery(string url, int maxLength = 255)
        {
            string result = url ?? string.Empty;
            if (Uri.TryCreate(url, UriKind.Absolute, out Uri createdUri) && !string.IsNullOrEmpty(createdUri.Query))
            {
                // Removes the query text wherever it occurs in the url, not only at its end, so
                // that no part of the query can reach the file name.
                result = url?.Replace(createdUri.Query, string.Empty);
                // A '?' can still be left, for example when the query was empty apart from the
                // mark, so the url is cut at the first one.
                if (result?.IndexOf('?') != null && result.IndexOf('?') != -1)
                {
                    result = result.Substring(0, result.IndexOf('?'));
                }
            }

            if (string.IsNullOrEmpty(result))
            {
                return string.Empty;
            }

            // Trim length to max chars.
            if (result.Length > maxLength)
            {
                result = result.Substring(0, maxLength);
            }

            // Trim length to max bytes.
            int actualLength = Encoding.UTF8.GetByteCount(result);
            // When the byte count fits the limit, no further cut is needed.
            if (actualLength <= maxLength)
            {
                return result;
            }

            // Characters are taken off the end until the byte count fits the limit.
            while (actualLength > maxLength && result.Length > 0)
            {
                result = result.Substring(0, result.Length - 1);
                actualLength = Encoding.UTF8.GetByteCount(result);
            }

            return result;
        }
    }
}
