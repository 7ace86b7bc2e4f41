/*
 * Turns enum member names and other PascalCase or camelCase strings into words by putting a space
 * wherever a lowercase letter is followed by an uppercase one.
 */
using System;
using System.Text.RegularExpressions;

namespace PelneRex.Shared.Converters;

public class CamelCaseStringConverter
{
    public static string Convert(Enum value)
    {
        // An enum value that matches no named member gives a null name, and Regex.Replace throws
        // ArgumentNullException for null input.
        var name = Enum.GetName(value.GetType(), value);
        return ConvertFromString(name);
    }

    public static string ConvertFromString(string value)
    {
        // For example, "DefaultExportLocation" becomes "Default Export Location". Runs of capitals
        // are not split, so "HTTPServer" is unchanged.
        return Regex.Replace(value, "([a-z])([A-Z])", "$1 $2");
    }
}
