using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Exceptions;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.DecisionRuleDesigner
{
    /// <summary>
    /// Sets a filter on the operator list in place and returns the same view, so the filter stays
    /// on that view for other bindings to it.
    /// </summary>
    [ValueConversion(typeof(ICollectionView), typeof(ICollectionView))]
    public class DecisionRuleEnumConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var valueAsICV = value as ICollectionView;
            // Views that cannot filter, and unknown or missing parameters, are returned untouched.
            if (valueAsICV != null && valueAsICV.CanFilter)
            {
                var parameterAs = parameter as String;
                if (parameterAs != null)
                {
                    // The parameter is the criterion type name as a string; these three share one
                    // filter.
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
        /// Keeps every operator (see below).
        /// </summary>
        private Boolean OperatorEnumFilter(Object element)
        {
            // This version's operator enums hold no text-matching numeric operators and no string range
            // operators, so nothing is hidden.
            return true;
        }

        /// <summary>
        /// Keeps every operator (see below).
        /// </summary>
        private Boolean OperatorEnumContextFilter(Object element)
        {
            // This version's string operator enum holds no starts-with or ends-with operators, so nothing is
            // hidden.
            return true;
        }

        /// <summary>
        /// Allow-list: only these numeric comparisons pass; every other element,
        /// including any string operator, is hidden.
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
                    elementAs == DecisionAttributeNumericOperator.IsGreaterThanOrEqualTo)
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
