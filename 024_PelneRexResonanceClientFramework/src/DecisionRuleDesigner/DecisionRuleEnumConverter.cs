/*
 * Limits which operator enum values a bound ICollectionView shows. The value is not transformed:
 * the converter sets the view's Filter as a side effect and returns the same view, so the filter
 * stays on that view for everyone else bound to it. The string parameter picks which of three
 * predicates to use. A null or unknown parameter leaves any existing filter in place.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Exceptions;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.DecisionRuleDesigner
{
    [ValueConversion(typeof(ICollectionView), typeof(ICollectionView))]
    public class DecisionRuleEnumConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var valueAsICV = value as ICollectionView;
            // The CanFilter check is needed because setting Filter on a view that cannot filter
            // throws NotSupportedException.
            if (valueAsICV != null && valueAsICV.CanFilter)
            {
                var parameterAs = parameter as String;
                if (parameterAs != null)
                {
                    // Score, page-hit and content attributes share one predicate. Impressions and
                    // context each get their own.
                    if (parameterAs == "DecisionAttributeScore" || parameterAs == "DecisionAttributeNumberOfPageHits" || parameterAs == "DecisionAttributeContent")
                    {
                        valueAsICV.Filter = new Predicate<object>(OperatorEnumFilter);
                    }
                    else if (parameterAs == "DecisionAttributeContentImpressions")
                    {
                        valueAsICV.Filter = new Predicate<object>(OperatorEnumImpressionsFilter);
                    }
                    else if (parameterAs == "DecisionAttributeContentContext")
                    {
                        valueAsICV.Filter = new Predicate<object>(OperatorEnumContextFilter);
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// This predicate works by removal. It hides text-style operators from the numeric enum and
        /// range operators from the string enum. Every other value, including values of other
        /// types, stays visible.
        /// </summary>
        private Boolean OperatorEnumFilter(Object element)
        {
            if (element is DecisionAttributeNumericOperator)
            {
                var elementAs = (DecisionAttributeNumericOperator)element;
                if (elementAs == DecisionAttributeNumericOperator.StartsWith ||
                    elementAs == DecisionAttributeNumericOperator.DoesNotStartWith ||
                    elementAs == DecisionAttributeNumericOperator.EndsWith ||
                    elementAs == DecisionAttributeNumericOperator.DoesNotEndWith)
                {
                    return false;
                }
            }
            else if (element is DecisionAttributeStringOperator)
            {
                var elementAs = (DecisionAttributeStringOperator)element;
                if (elementAs == DecisionAttributeStringOperator.Between || elementAs == DecisionAttributeStringOperator.NotBetween)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only the starts-with and ends-with string operators are hidden. Numeric operators and
        /// all other values pass through.
        /// </summary>
        private Boolean OperatorEnumContextFilter(Object element)
        {
            if (element is DecisionAttributeStringOperator)
            {
                var elementAs = (DecisionAttributeStringOperator)element;
                if (elementAs == DecisionAttributeStringOperator.StartsWith ||
                    elementAs == DecisionAttributeStringOperator.DoesNotStartWith ||
                    elementAs == DecisionAttributeStringOperator.EndsWith ||
                    elementAs == DecisionAttributeStringOperator.DoesNotEndWith)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Unlike the other two, this predicate is an allow-list. Only the six comparison and range
        /// numeric operators pass. Any other numeric operator, and any value of another type,
        /// including every string operator, is hidden.
        /// </summary>
        private Boolean OperatorEnumImpressionsFilter(Object element)
        {
            if (element is DecisionAttributeNumericOperator)
            {
                var elementAs = (DecisionAttributeNumericOperator)element;
                if (elementAs == DecisionAttributeNumericOperator.IsEqualTo ||
                    elementAs == DecisionAttributeNumericOperator.IsLessThan ||
                    elementAs == DecisionAttributeNumericOperator.IsLessThanOrEqualTo ||
                    elementAs == DecisionAttributeNumericOperator.IsGreaterThan ||
                    elementAs == DecisionAttributeNumericOperator.IsGreaterThanOrEqualTo ||
                    elementAs == DecisionAttributeNumericOperator.Between)
                {
                    return true;
                }
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
