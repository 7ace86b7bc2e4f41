/*
 * Swaps double quotes and backslashes for placeholder tokens, and later turns those tokens into
 * JSON-style escape text. Null, empty or whitespace input gives an empty string, and exceptions
 * are logged and rethrown.
 */
namespace PelneRex.Plugins.Extensions;

using System;
using System.ComponentModel;
using PelneRex.Shared;

[Localizable(false)]
public static class SpecialCharacters
{
    private const string QouteHandle = "%%qoute%%";
    private const string BacklashHandle = "%%backlash%%";

    public static string EncodeToTemplateFriendly(this string input)
    {
        if (string.IsNullOrWhiteSpace(input))
            return string.Empty;

        try
        {
            if (input.IndexOf("\"", StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                // Quotes are swapped first; their token holds no backslash, so the backslash pass
                // below cannot touch it.
                input = input.Replace("\"", QouteHandle);
            }

            if (input.IndexOf("\\", StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                return input.Replace("\\", BacklashHandle);
            }

            return input;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Exception Policy");

            throw;
        }
    }

    public static string DecodeToTemplateFriendly(this string input)
    {
        if (string.IsNullOrWhiteSpace(input))
            return string.Empty;

        try
        {
            if (input.IndexOf(QouteHandle, StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                input = input.Replace(QouteHandle, "\\u0022");
            }

            if (input.IndexOf(BacklashHandle, StringComparison.InvariantCultureIgnoreCase) > -1)
            {
                return input.Replace(BacklashHandle, "\\\\");
            }

            return input;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Exception Policy");

            throw;
        }
    }
}
