/*
 * Formats an AudienceResults item as one display line for WPF binding, joining its association
 * instance ID, execution type and the audience and universe counts; any other value binds as null,
 * and converting back throws.
 */
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(AudienceResults), typeof(string))]
    public class AudienceResultsDisplayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is AudienceResults audience)
            {
                // The "#,#0" format groups thousands using the current culture's separator and
                // keeps a single 0 for zero; for example, 1200 out of 50000 shows as "1,200 out of
                // 50,000" under an English culture.
                var universeStr = audience.UniverseCount.ToString("#,#0");
                var audienceStr = audience.AudienceOutputCount.ToString("#,#0");
                return $"{audience.WorkflowAssociationInstanceID} - {audience.ExecutionType} - {audienceStr} out of {universeStr}";
            }
            return (null);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotImplementedException("ConvertBack");
        }
    }
}
