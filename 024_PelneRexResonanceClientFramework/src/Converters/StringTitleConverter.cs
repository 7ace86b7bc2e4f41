/*
 * Builds a title string for a multi-binding and adds a trailing asterisk when the persistence
 * state shows unsaved change. The values arrive as [title, state], and any other shape yields an
 * empty string. Exceptions are rethrown through ConverterPelneRexException.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Globalization;
using System.Windows.Data;
using Trace = System.Diagnostics.Trace;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(ISerializor), typeof(string))]
    public class StringTitleConverter
        : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                String result = String.Empty;

                // Both entries must be present and correctly typed. Otherwise the empty default is
                // returned rather than a partial title.
                if (values != null && values.Length == 2)
                {
                    var value = values[0] as string;
                    if (value != null && values[1] is ePersistanceState)
                    {
                        var persistenceState = (ePersistanceState)values[1];

                        // Any state other than Unchanged adds the marker, so a title "Report" in a
                        // changed state shows as "Report*".
                        if (persistenceState != ePersistanceState.Unchanged)
                        {
                            result = value + "*";
                        }
                        else
                        {
                            result = value;
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                throw ConverterPelneRexException.FailedToAddPersistanceStateDetailsToStringProvided(ex);
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
