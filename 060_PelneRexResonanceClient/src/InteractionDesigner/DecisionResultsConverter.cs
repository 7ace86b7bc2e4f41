/*
 * Converts a result set into one DecisionResult per row, copying the row's label, value and total,
 * deriving the share of targets reached and reading a winner flag from the row's extra values. A
 * null value or one that is not a ResultSet gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    [ValueConversion(typeof(ResultSet), typeof(List<DecisionResult>))]
    public class DecisionResultsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var decisionResults = new List<DecisionResult>();
            var resultSet = value as ResultSet;

            if (resultSet != null)
            {
                foreach (var resultRow in resultSet.Rows)
                {
                    var decisionResult = new DecisionResult
                    {
                        OfferName = resultRow.Label,
                        StateCount = resultRow.Value,
                        TargetedCount = resultRow.Total
                    };

                    // The share is a fraction, not a percentage: 25 of 200 targeted gives 0.125. A
                    // total of zero or less leaves it null and avoids a division by zero.
                    if (decisionResult.TargetedCount > 0)
                    {
                        decisionResult.CountPercent = decisionResult.StateCount / (double)decisionResult.TargetedCount;
                    }
                    else
                    {
                        decisionResult.CountPercent = null;
                    }

                    bool additionalRowValue;
                    // A row counts as a winner only when it has exactly one extra value and that
                    // value parses as true. bool.TryParse ignores case, so "TRUE" counts. Missing
                    // values, several values, or text such as "yes" all give false.
                    if (resultRow.AdditionalRowValues != null &&
                        resultRow.AdditionalRowValues.Count == 1 &&
                        !string.IsNullOrEmpty(resultRow.AdditionalRowValues[0]) &&
                        bool.TryParse(resultRow.AdditionalRowValues[0], out additionalRowValue))
                    {
                        decisionResult.IsWinner = additionalRowValue;
                    }
                    else
                    {
                        decisionResult.IsWinner = false;
                    }

                    decisionResults.Add(decisionResult);
                }
            }

            return decisionResults;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
