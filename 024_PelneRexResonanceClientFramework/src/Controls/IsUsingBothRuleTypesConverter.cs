namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System.Windows.Data;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Globalization;

    /// <summary>
    /// Value converter that determines whether the bound list uses both
    /// selection rules and decision rules.
    /// </summary>
    [ValueConversion(typeof(StringList), typeof(bool))]
    public class IsUsingBothRuleTypesConverter : IValueConverter
    {
        /// <summary>
        /// Convert the incoming value.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // True only for a list of exactly two entries holding both names. Null, other types
            // and lists of any other size give false, even when they contain both names.
            if ((value is StringList) == true && (value as StringList).Count == 2)
            {
                return (value as StringList).Contains("Selection Rule") && (value as StringList).Contains("Decision Rule");
            }
            return false;
        }

        /// <summary>
        /// Convert back (unsupported by this converter).  
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Works one way only. A two-way binding that writes back reaches this throw.
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
