/*
 * Maps the comparison operator of a database-count trigger criterion to a short symbol for
 * display, and parses the symbol back for two-way binding. The two switches mirror each other, so
 * a known operator survives a round trip. An operator added to only one switch shows as "?" and
 * reads back as EqualTo.
 */
using PelneRex.Resonance.Process.Triggers;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(TriggerCriteriaDatabaseCount.ComparisonOperator), typeof(string))]
    public class OperatorEnumToStringConverter : IValueConverter
    {
        [Localizable(false)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be this enum type. The direct cast throws on null or on any other
            // type instead of reaching the default case.
            TriggerCriteriaDatabaseCount.ComparisonOperator op = (TriggerCriteriaDatabaseCount.ComparisonOperator)value;
            switch (op)
            {
                case TriggerCriteriaDatabaseCount.ComparisonOperator.EqualTo:
                    return "=";
                case TriggerCriteriaDatabaseCount.ComparisonOperator.GreaterThan:
                    return ">";
                case TriggerCriteriaDatabaseCount.ComparisonOperator.GreaterThanEqualTo:
                    return ">=";
                case TriggerCriteriaDatabaseCount.ComparisonOperator.LessThan:
                    return "<";
                case TriggerCriteriaDatabaseCount.ComparisonOperator.LessThanEqualTo:
                    return "<=";
                case TriggerCriteriaDatabaseCount.ComparisonOperator.NotEqualTo:
                    return "<>";
                // A numeric value that matches no declared member, for example an int cast to the
                // enum, is shown as a question mark.
                default:
                    return "?";
            }
        }

        [Localizable(false)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value makes this cast throw. Null passes the cast and falls to the
            // default case below.
            string op = (string)value;
            switch (op)
            {
                case "=": return TriggerCriteriaDatabaseCount.ComparisonOperator.EqualTo;
                case ">": return TriggerCriteriaDatabaseCount.ComparisonOperator.GreaterThan;
                case ">=": return TriggerCriteriaDatabaseCount.ComparisonOperator.GreaterThanEqualTo;
                case "<": return TriggerCriteriaDatabaseCount.ComparisonOperator.LessThan;
                case "<=": return TriggerCriteriaDatabaseCount.ComparisonOperator.LessThanEqualTo;
                case "<>": return TriggerCriteriaDatabaseCount.ComparisonOperator.NotEqualTo;
                // Any unrecognised text reads back as EqualTo, including the "?" that Convert
                // produces, so an unknown operator does not round trip.
                default: return TriggerCriteriaDatabaseCount.ComparisonOperator.EqualTo;
            }
        }
    }
}
