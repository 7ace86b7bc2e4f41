/*
 * Checks and formats a short correlation marker for a subject line. Null or blank markers count as
 * valid and format to an empty string.
 */
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public static class CorrelationMarkerHelper
    {
        public const int MaxCorrelationMarkerLength = 50;

        public static bool IsValid(string? marker)
        {
            if (string.IsNullOrWhiteSpace(marker))
            {
                return true;
            }

            if (marker.Length > MaxCorrelationMarkerLength)
            {
                return false;
            }

            // Only ASCII letters and digits pass, so "A1" is valid while "A-1" or "Ä1" is not;
            // markers over 50 characters have already failed above.
            return marker.All(c => (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9'));
        }

        public static string FormatSubjectMarker(string? marker)
        {
            if (!string.IsNullOrWhiteSpace(marker))
            {
                // A leading space separates the marker from the subject text. For example, "A1"
                // becomes " [NORTALIA-CID:A1]".
                return $" [NORTALIA-CID:{marker}]";
            }
            return string.Empty;
        }
    }
}
