/*
 * One-way WPF binding converter that maps a selection-rule criterion to the object it reads its
 * value from, typed as ISerializor. That is the attribute for most criterion kinds, the existence
 * attribute for an exists check, or the SQL decision. Anything else converts to null.
 */
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.Serialization;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.SelectionRuleDesigner
{
    [ValueConversion(typeof(ICriterion), typeof(ISerializor))]
    public class CriterionSourceSerializorObjectConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Stays null when value is not an ICriterion or matches none of the kinds tested
            // below, so the binding gets null instead of an error.
            ISerializor src = null;
            if (value is ICriterion)
            {
                // The first matching test in this order wins, so a value passing more than one
                // check takes the earlier branch.
                if (value is CriterionAttributeInList)
                {
                    src = (value as CriterionAttributeInList).Attribute;
                }
                else if (value is CriterionAttributeComparison)
                {
                    src = (value as CriterionAttributeComparison).Attribute;
                }
                else if (value is CriterionAttributeInRange)
                {
                    src = (value as CriterionAttributeInRange).Attribute;
                }
                else if (value is CriterionExists)
                {
                    src = (value as CriterionExists).AttributeExists;
                }
                else if (value is CriterionStringSearch)
                {
                    src = (value as CriterionStringSearch).Attribute;
                }
                else if (value is CriterionDateComparison)
                {
                    src = (value as CriterionDateComparison).Attribute;
                }
                else if (value is CriteriaSQLDecision)
                {
                    src = (value as CriteriaSQLDecision).SQLDecision;
                }
            }
            return src;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only source-to-target binding works; a binding that pushes a value back fails here.
            throw new NotSupportedException();
        }
    }
}
