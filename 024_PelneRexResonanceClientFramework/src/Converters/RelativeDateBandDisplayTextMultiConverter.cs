/*
 * Builds a sentence describing a relative date band from five bound parts, which must arrive in a
 * fixed order: interval unit, lower limit mode, lower count, upper limit mode and upper count. It
 * fills a RelativeDateBand, then writes the localized "from" word followed by the lower limit, and
 * the "to" word followed by the upper limit. Each limit is now, whenever, or a number of intervals
 * before or after now. Any other number of values gives an empty string.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    using Client = global::PelneRex.Client;
    public class RelativeDateBandDisplayTextMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new StringBuilder(128);

            // The count check guards the fixed indexes below. A multi-binding with four or six
            // children produces no text at all.
            if (values != null && values.Length == 5)
            {
                // The casts are unchecked, so each bound value must already be of its expected
                // type. An unset or mistyped value, such as a boxed long in place of an int, makes
                // the cast throw. The band object only gives the five parts names.
                var band = new RelativeDateBand()
                {
                    TimeInterval = (DatePart)values[0],
                    LowerRangeLimitMode = (RelativeDateOperator)values[1],
                    LowerNumberOfIntervals = (int)values[2],
                    HigherRangeLimitMode = (RelativeDateOperator)values[3],
                    HigherNumberOfIntervals = (int)values[4],
                };

                // No leading space is added here because the "from" word opens the text. Every
                // later part adds its own leading space.
                result.Append(Client.Globalization.Shared.From);
                // For MinusDateInterval, the text is "from", then StringHelper's text for the
                // interval unit and lower count, then the before-now word. NowPlusDateInterval is
                // the same but ends with the after-now word. A mode outside these four cases
                // appends nothing after "from".
                switch (band.LowerRangeLimitMode)
                {
                    case RelativeDateOperator.MinusDateInterval:
                        result.Append($" {StringHelper.GetIntervalText(band.TimeInterval, band.LowerNumberOfIntervals)} {Client.Globalization.Shared.BeforeNow}");
                        break;
                    case RelativeDateOperator.Now:
                        result.Append(" ").Append(Client.Globalization.Shared.Now);
                        break;
                    case RelativeDateOperator.NowPlusDateInterval:
                        result.Append($" {StringHelper.GetIntervalText(band.TimeInterval, band.LowerNumberOfIntervals)} {Client.Globalization.Shared.AfterNow}");
                        break;
                    case RelativeDateOperator.Whenever:
                        result.Append(" ").Append(Client.Globalization.Shared.Whenever);
                        break;
                }

                result.Append(" ").Append(Client.Globalization.Shared.To);
                // The upper limit uses the same four cases with the higher count and the shared
                // interval unit. A mode outside them leaves the "to" word as the last text.
                switch (band.HigherRangeLimitMode)
                {
                    case RelativeDateOperator.MinusDateInterval:
                        result.Append($" {StringHelper.GetIntervalText(band.TimeInterval, band.HigherNumberOfIntervals)} {Client.Globalization.Shared.BeforeNow}");
                        break;
                    case RelativeDateOperator.Now:
                        result.Append(" ").Append(Client.Globalization.Shared.Now);
                        break;
                    case RelativeDateOperator.NowPlusDateInterval:
                        result.Append($" {StringHelper.GetIntervalText(band.TimeInterval, band.HigherNumberOfIntervals)} {Client.Globalization.Shared.AfterNow}");
                        break;
                    case RelativeDateOperator.Whenever:
                        result.Append(" ").Append(Client.Globalization.Shared.Whenever);
                        break;
                }
            }

            return result.ToString();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException(nameof(ConvertBack));
        }
    }
}
