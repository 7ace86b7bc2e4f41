/*
 * Builds a summary text for an aggregation from four bound values: an operation name at index 0
 * and attributes at indices 1 to 3. Count operations produce localized count text. Other
 * operations combine the operation with the name of the attribute at index 3 and, if present, "by"
 * the attribute at index 1. Input of any other shape gives null.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters {
    using Global = PelneRex.Client.Globalization.Shared;

    public class AggregationResultSummaryDisplayConverter : IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            // The input needs exactly four values with a string at index 0; anything else falls
            // through to return null.
            if (values != null && values.Length == 4) {
                if (values[0] is string) {
                    var op = (string)values[0];
                    // Both count spellings compare case-insensitively under the invariant culture,
                    // so "COUNT" matches too.
                    if (op.Equals("Count", StringComparison.InvariantCultureIgnoreCase) ||
                        op.Equals("Count of Attribute values", StringComparison.InvariantCultureIgnoreCase)) {
                        // An IAttribute at index 2 wins over index 1: even with a named attribute
                        // at index 1, the plain Count text is shown.
                        if (values[2] is IAttribute) {
                            return Global.Count;
                        } else if (values[1] is IAttribute && !string.IsNullOrEmpty((values[1] as IAttribute).Name)) {
                            return string.Format(Global.CountOf0, (values[1] as IAttribute).Name);
                        } else {
                            return Global.CountOfAttributeValues;
                        }
                    } else {
                        // Without a named attribute at index 3, the operation text alone is
                        // returned, for example just "Sum".
                        if (values[3] is IAttribute && !string.IsNullOrEmpty((values[3] as IAttribute).Name)) {
                            if (values[1] is IAttribute && !string.IsNullOrEmpty((values[1] as IAttribute).Name)) {
                                // Minimum, Maximum and Average go directly before the attribute
                                // name, and other operations take "of". For op "Sum", index 3
                                // "Revenue" and index 1 "Region", the result is "Sum of Revenue by
                                // Region", and for "Average" it is "Average Revenue by Region".
                                if (op.Equals("Minimum", StringComparison.InvariantCultureIgnoreCase) ||
                                    op.Equals("Maximum", StringComparison.InvariantCultureIgnoreCase) ||
                                    op.Equals("Average", StringComparison.InvariantCultureIgnoreCase)) {
                                    // The operation keeps its original casing, and the connecting
                                    // words "of" and "by" are fixed English text rather than
                                    // localized resources.
                                    return $"{op} {(values[3] as IAttribute).Name} by {(values[1] as IAttribute).Name}";
                                } else {
                                    return $"{op} of {(values[3] as IAttribute).Name} by {(values[1] as IAttribute).Name}";
                                }
                            } else {
                                if (op.Equals("Minimum", StringComparison.InvariantCultureIgnoreCase) ||
                                    op.Equals("Maximum", StringComparison.InvariantCultureIgnoreCase) ||
                                    op.Equals("Average", StringComparison.InvariantCultureIgnoreCase)) {
                                    return (string)values[0] + " " + (values[3] as IAttribute).Name;
                                } else {
                                    return (string)values[0] + " of " + (values[3] as IAttribute).Name;
                                }
                            }
                        } else {
                            return (string)values[0];
                        }
                    }
                }
            }
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            // The summary is display-only, so reverse conversion always throws.
            throw PelneRexException.NotImplementedException("ConvertBack");
        }
    }
}
