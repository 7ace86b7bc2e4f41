using System.ComponentModel;
using PelneRex.Shared;

namespace PelneRex.Plugins.Extensions;

[Localizable(false)]
public static class SpecialCharacters
{
    private const string QouteHandle = "%%qoute%%";
    private const string BacklashHandle = "%%backlash%%";

    /// <summary>
    /// Encoding of the strings to make it template friendly
    /// replaces &amp; to &amp;amp;
    /// </summary>
    public static string EncodeToTemplateFriendly(this string input)
    {
        // Blank input, including whitespace-only, comes back as an empty string, so whitespace is
        // not kept.
        if (string.IsNullOrWhiteSpace(input))
        {
            return string.Empty;
        }

        try
        {
            // replace \ -> %%backlash%%
            // replace " -> %%qoute%%
            if (input.IndexOf("\"", StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                input = input.Replace("\"", QouteHandle);
            }

            if (input.IndexOf(@"\", StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                return input.Replace(@"\", BacklashHandle);
            }

            return input;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Decoding of the strings from the template to json friendly strings
    /// replace %%qoute%% -> \u0022
    /// replace %%backlash%% -> \\
    /// </summary>
    public static string DecodeToTemplateFriendly(this string input)
    {
        if (string.IsNullOrWhiteSpace(input))
        {
            return string.Empty;
        }

        try
        {
            // replace %%qoute%% -> \u0022
            // replace %%backlash%% -> \\
            if (input.IndexOf(QouteHandle, StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                // Quotes decode to a JSON escape rather than a raw quote, so the result is meant
                // to be placed inside a JSON string and does not reverse the encoding exactly.
                input = input.Replace(QouteHandle, @"\u0022");
            }

            // The placeholder search ignores case, but Replace is case-sensitive, so a placeholder
            // in other case is found yet left in place.
            if (input.IndexOf(BacklashHandle, StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                return input.Replace(BacklashHandle, @"\\");
            }

            return input;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}
