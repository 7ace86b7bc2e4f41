using System;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;

using System.ComponentModel;
using System.Windows.Interop;
using System.Windows;
using System.Collections.Generic;

using System.Drawing;
namespace PelneRex.Resonance.ClientFramework.Helpers
{
    using Client = global::PelneRex.Client;
    /// <summary>
    /// Display and formatting helpers shared across the client.
    /// </summary>
    public static class ResonanceExtensionMethods
    {
        /// <summary>
        ///   Gets the number of words in this string
        /// </summary>
        public static int WordCount(this string str)
        {
            // Only spaces, periods and question marks separate words, so "Hi. Are you?" gives 3
            // but "a,b" gives 1. A null string throws.
            return str.Split(new char[] { ' ', '.', '?' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        /// <summary>
        /// Returns the quarter in which the specified date lies.
        /// </summary>
        public static int Quarter(this DateTime date)
        {
            // Months 1–3 give 1, 4–6 give 2 and 7–9 give 3, so August gives 3.
            if (date.Month <= 3)
                return 1;
            else if (date.Month <= 6)
                return 2;
            else if (date.Month <= 9)
                return 3;
            return 4;
        }

        /// <summary>
        /// Checks whether this date is between the min and max dates.
        /// </summary>
        public static bool IsInDateRange(this DateTime date, DateTime minDate, DateTime maxDate)
        {
            // A reversed range contains no dates.
            if (minDate > maxDate)
                return false;
            // Both bounds are exclusive, so a date equal to minDate or maxDate is outside the
            // range.
            if (date > minDate && date < maxDate)
                return true;
            return false;
        }

        /// <summary>
        /// Returns this date in the specified format, or "(none)" if the date is not valid.
        /// </summary>
        public static string GetDateString(this DateTime? date, string format)
        {
            if (date != null && date.HasValue)
            {
                if (format.Equals("shortdatetime"))
                {
                    return string.Format("{0} {1:HH:mm:ss}", date.Value.ToShortDateString(), date.Value);
                }
                else
                {
                    return date.Value.ToString(format);
                }
            }
            return "(none)";
        }

        /// <summary>
        /// Converts the specified date to a string in the given format.
        /// </summary>
        public static string GetDateString(this DateTime date, string format)
        {
            if (format.Equals("shortdatetime"))
            {
                return string.Format("{0} {1:HH:mm:ss}", date.ToShortDateString(), date);
            }
            else
            {
                return date.ToString(format);
            }
        }

        /// <summary>
        /// Returns the specified time span as a string, in a format suitable for displaying workflow durations.
        /// </summary>
        public static string GetActivityTimeSpanString(this TimeSpan duration)
        {
            // Minutes and seconds are dropped once the span reaches a day. 1d 5h 30m gives "1d
            // 5h", 2 days exactly gives "2d", and 5h 7m 9s gives "05:07:09".
            if (duration.Days > 0 && duration.Hours > 0)
                return String.Format("{0}d {1}h", duration.Days, duration.Hours);
            else if (duration.Days > 0)
                return String.Format("{0}d", duration.Days);
            else
                return String.Format("{0:00}:{1:00}:{2:00}", duration.Hours, duration.Minutes, duration.Seconds);

        }
        /// <summary>
        /// Returns this enumerable of strings in comma-separated form, or one item per row.
        /// </summary>
        public static string ToString(this IEnumerable<string> items, bool outputAsRows)
        {
            return items.ToString(outputAsRows, null);
        }

        /// <summary>
        /// Converts this enumerable of strings to one string, comma-separated or one item per row,
        /// listing at most the specified number of items.
        /// </summary>
        public static string ToString(this IEnumerable<string> items, bool outputAsRows, int? maxItems)
        {
            var sb = new StringBuilder(128);
            var index = 0;
            foreach (string s in items)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    if (outputAsRows)
                    {
                        sb.AppendLine(s);
                    }
                    else
                    {
                        if (sb.Length > 0)
                            sb.Append(", ");
                        sb.Append(s);
                    }
                }

                // Empty and null items still use up the limit even though they are not written.
                index++;
                // The check runs after an item is processed, so a limit of 0 or less still lists
                // the first item.
                if (maxItems != null && index >= maxItems.Value)
                {
                    // The sequence is enumerated again here. With 5 items and a limit of 3, the
                    // first 3 are listed, followed by the "and more" text with 2.
                    if (index < items.Count())
                    {
                        if (outputAsRows)
                        {
                            sb.AppendFormat(" " + Client.Globalization.Shared.AndMoreWithFormat, items.Count() - maxItems).AppendLine();
                        }
                        else
                        {
                            sb.AppendFormat(" " + Client.Globalization.Shared.AndMoreWithFormat, items.Count() - maxItems);
                        }
                    }
                    break;
                }
            }
            var ret = sb.ToString();
            if (outputAsRows)
            {
                // Remove the line break added after the last row.
                ret = ret.TrimEnd(new char[] { '\r', '\n' });
            }
            return ret;
        }

        /// <summary>
        /// Converts the System.Drawing.Bitmap to a WPF BitmapSource.
        /// </summary>
        public static BitmapSource ToBitmapSource(this Bitmap source)
        {
            BitmapSource bitSrc = null;

            // This GDI handle is owned here and must be freed whether or not the conversion
            // succeeds.
            var hBitmap = source.GetHbitmap();

            try
            {
                bitSrc = Imaging.CreateBitmapSourceFromHBitmap(
                    hBitmap,
                    IntPtr.Zero,
                    Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
            }
            catch (Win32Exception)
            {
                // Callers get null when the conversion fails and must handle it.
                bitSrc = null;
            }
            finally
            {
                NativeMethods.DeleteObject(hBitmap);
            }

            return bitSrc;
        }

    }

}
