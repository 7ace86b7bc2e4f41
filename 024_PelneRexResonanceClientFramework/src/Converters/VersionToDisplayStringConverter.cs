/*
 * Formats a version, given either as a Version or as a parsable string, as localized text showing
 * major.minor followed by the build in parentheses. The revision is appended only when it is not
 * 0. Unparsable strings and values of any other type, including null, produce a fixed
 * invalid-format message.
 */
using PelneRex.Client.Globalization;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(Object), typeof(String))]
    public class VersionToDisplayStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Version parsedVersion = null;

            string valueAsString = value as string;
            if (valueAsString != null)
            {
                // parse the value first and then use the version below
                if (!Version.TryParse(valueAsString, out parsedVersion))
                {
                    return "Invalid version format";
                }
            }

            // A string value never casts to Version, so at most one of the two branches sets
            // parsedVersion.
            Version valueAsVersion = value as Version;
            if (valueAsVersion != null)
            {
                parsedVersion = valueAsVersion;
            }

            if (parsedVersion != null)
            {
                if (parsedVersion.Revision == 0)
                {
                    return $"{PelneRex.Client.Globalization.Shared.Version} {parsedVersion.Major}.{parsedVersion.Minor} ({PelneRex.Client.Globalization.Shared.Build} {parsedVersion.Build})";
                }
                else
                {
                    return $"{PelneRex.Client.Globalization.Shared.Version} {parsedVersion.Major}.{parsedVersion.Minor} ({PelneRex.Client.Globalization.Shared.Build} {parsedVersion.Build} rev {parsedVersion.Revision})";
                }
            }

            return "Invalid version format";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
