/*
 * Renders a list of attribute bands as a comma-separated string of their names, sorted by Name.
 * Only an ObservableCollection or a List of IAttributeBand is accepted. Any other value, an empty
 * list or an exception gives NoValueText. Once the text passes 40 characters and more bands
 * remain, the rest are summed up in a localized "and/or N more" phrase and the loop stops.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters {
    using Global = PelneRex.Client.Globalization.Shared;

    [ValueConversion(typeof(IList<IAttributeBand>), typeof(string))]
    public class AttributeBandListToStringConverter : IValueConverter {
        /// <summary>
        /// Can be set per converter instance. The default wraps the localized no-values text in
        /// square brackets.
        /// </summary>
        public string NoValueText { get; set; } = "[" + Global.NoValues + "]";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            try {
                // The converter parameter "useOrInsteadOfAnd" switches the overflow phrase from
                // the "and more" wording to the "or more" wording.
                var useOrInsteadOfAnd = parameter is string && (string)parameter == "useOrInsteadOfAnd";

                var sb = new StringBuilder(128);

                if (value != null && (value is ObservableCollection<IAttributeBand> || value is List<IAttributeBand>)) {
                    List<IAttributeBand> list;
                    if (value is ObservableCollection<IAttributeBand>) {
                        // Copying the ObservableCollection into a List lets both accepted types
                        // share one code path.
                        list = (value as ObservableCollection<IAttributeBand>).ToList();
                    } else {
                        list = (List<IAttributeBand>)value;
                    }

                    // Sorts with the default string comparer, so null names come first, then empty
                    // ones, both shown as the unnamed placeholder.
                    var orderedList = list.OrderBy((val) => val.Name);

                    var index = 0;
                    foreach (var item in orderedList) {
                        if (sb.Length > 0) {
                            sb.Append(", ");
                        }

                        if (!string.IsNullOrEmpty(item.Name)) {
                            sb.Append(item.Name);
                        } else {
                            sb.Append(Global.UnnamedParenthesis);
                        }

                        index++;
                        // Checked after each name is appended. With 5 bands whose names are 15
                        // characters each, the text after the third name is 15+2+15+2+15 = 49
                        // characters, which is more than 40. Since index 3 < 5, the 2 remaining
                        // bands are appended as the formatted phrase and the loop stops.
                        if (sb.Length > 40 && index < list.Count) {
                            var countRemaining = list.Count - index;
                            // Exactly one remaining band uses a separate singular phrase instead
                            // of the count format.
                            if (countRemaining == 1) {
                                if (useOrInsteadOfAnd) {
                                    sb.Append(' ').Append(Global.Or1MoreValue);
                                } else {
                                    sb.Append(' ').Append(Global.And1MoreValue);
                                }
                                break;
                            } else {
                                sb.AppendFormat(
                                    useOrInsteadOfAnd
                                    ? Global.OrMoreValuesWithFormat
                                    : Global.AndMoreValuesWithFormat, countRemaining);
                                break;
                            }
                        }
                    }
                }
                // An empty list, or an input type that was rejected, leaves the builder empty and
                // returns NoValueText.
                if (sb.Length > 0) {
                    return sb.ToString();
                } else {
                    return NoValueText;
                }
            } catch {
                return NoValueText;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
