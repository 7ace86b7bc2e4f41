/*
 * Converts between ImportDefinitionUpdateType values and the localized labels held in
 * EmailDataTransferOfferDesigner.UpdateTypes, in both directions. Anything that is not found in
 * that table passes through unchanged.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer
{
    [ValueConversion(typeof(ImportDefinitionUpdateType), typeof(string))]
    public class UpdateTypeConverter : IValueConverter
    {
        /// <summary>
        /// An enum value that has a table entry becomes its label. Null, other types and enum
        /// values missing from the table are returned as given.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ImportDefinitionUpdateType)
            {
                var timeSpanUnitofMeasure = (ImportDefinitionUpdateType)value;
                if (EmailDataTransferOfferDesigner.UpdateTypes.ContainsKey(timeSpanUnitofMeasure))
                {
                    return EmailDataTransferOfferDesigner.UpdateTypes[timeSpanUnitofMeasure];
                }
            }
            return value;
        }

        /// <summary>
        /// A string equal to one of the labels becomes the first key with that label. Any other
        /// string, null or non-string is returned untouched, and the binding has to cope with that
        /// value.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var str = value as string;
            if (str != null && EmailDataTransferOfferDesigner.UpdateTypes.ContainsValue(str))
            {
                return EmailDataTransferOfferDesigner.UpdateTypes.Where(item => item.Value == (string)value).Select(item => item.Key).FirstOrDefault();
            }
            return value;
        }
    }
}
