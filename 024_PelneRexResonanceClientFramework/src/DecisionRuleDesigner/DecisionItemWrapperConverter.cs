/*
 * Wraps any IDecisionItem in a new DecisionItemViewModel with no parent that starts in edit mode.
 * Each call creates a fresh wrapper, so state held on the view model is not kept when the binding
 * re-evaluates. Other values become null.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Decisions;

namespace PelneRex.Resonance.ClientFramework.DecisionRuleDesigner
{
    [ValueConversion(typeof(IDecisionItem), typeof(DecisionItemViewModel))]
    public class DecisionItemWrapperConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            IDecisionItem valueAs = value as IDecisionItem;
            if (valueAs != null)
            {
                return new DecisionItemViewModel(null, valueAs) { IsInEditMode = true };
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
