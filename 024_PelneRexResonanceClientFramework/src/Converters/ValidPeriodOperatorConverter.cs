/*
 * Supplies the period operators a date decision may choose from, sorted alphabetically by enum
 * name rather than by numeric value. The None operator is offered only when the selected date
 * operator is InTheFuture. Other date operators get the list without None, and a value that is not
 * a date operator gets the full list.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Decisions;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(DecisionAttributeDateOperator), typeof(IOrderedEnumerable<DecisionAttributeDatePeriodOperator>))]
    public class ValidPeriodOperatorConverter
    : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var values = Enum.GetValues(typeof(DecisionAttributeDatePeriodOperator));
            if (value is DecisionAttributeDateOperator)
            {
                var periodOperator = ((DecisionAttributeDateOperator)value);
                if (periodOperator == DecisionAttributeDateOperator.InTheFuture)
                {
                    // OrderBy is deferred, so the enum values are sorted when the binding target
                    // first enumerates the result.
                    return values.Cast<DecisionAttributeDatePeriodOperator>().OrderBy(periodOperator => periodOperator.ToString());
                }
                return values.Cast<DecisionAttributeDatePeriodOperator>().Where(periodOperator => periodOperator != DecisionAttributeDatePeriodOperator.None).OrderBy(periodOperator => periodOperator.ToString());
            }

            return values.Cast<DecisionAttributeDatePeriodOperator>().OrderBy(periodOperator => periodOperator.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
