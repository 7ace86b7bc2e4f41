/*
 * One-way WPF converter that gives true for a CriterionAssocViewModel whose attached association
 * is PrimaryWithLinkedChild or that has aggregate filter overrides, and false for null or any
 * other value.
 */
using PelneRex.Resonance.SelectionRules;
using System;
using System.Windows.Data;
using System.Globalization;
using PelneRex.Resonance.ClientFramework.ViewModels;

namespace PelneRex.Resonance.ClientFramework.SelectionRuleDesigner
{
    public class IsCriteriaListConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            var _Criterion = value as CriterionAssocViewModel;
            if (_Criterion != null)
            {
                // A missing association skips this test, so the overrides check alone decides.
                if (_Criterion.AttachedAssociation != null &&
                    _Criterion.AttachedAssociation.CriterionType == CriterionType.PrimaryWithLinkedChild)
                {
                    return true;
                }

                if (_Criterion.HasAggregateFilterOverrides)
                {
                    return true;
                }
            }

            return false;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // Converting back always throws, so bindings that use this converter cannot write
            // back.
            throw new NotSupportedException();
        }
    }
}
