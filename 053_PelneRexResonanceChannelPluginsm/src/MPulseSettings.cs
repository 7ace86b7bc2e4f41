/*
 * Holds fixed constants for the mPulse channel: the service base address, the standard phone field
 * name, the default event import batch size and a Razor functions block kept as text.
 */
using System;
using System.ComponentModel;

namespace PelneRex.Resonance.ChannelPlugins.mPulse;

[Localizable(false)]
public static class MPulseSettings
{
    public static readonly Uri ServiceUrl = new Uri("https://ms-api.mpulsemobile.com/");

    public const string MPulseStandardPhoneFieldName = "mobilephone";

    public const int DefaultEventImportBatchSize = 10_000;

#pragma warning disable MA0182
    /// <summary>
    /// The Razor DateFormat helper returns an empty string for null and formats a DateTime
    /// directly. A string that DateTime.TryParse accepts is reformatted, and anything else falls
    /// back to ToString.
    /// </summary>
    public const string RazorFunction = @"@functions {         
public string DateFormat(object objectToFormat, string format)
    {
        string result = string.Empty;
        if (objectToFormat == null)
        {
            return string.Empty;
        }
        
        if(objectToFormat is DateTime)
        {
            var dateTime = (DateTime)objectToFormat;
            return dateTime.ToString(format);
        }
        
        var stringDate = new DateTime();
        if(objectToFormat is string && DateTime.TryParse(objectToFormat.ToString(), out stringDate))
        {
            return stringDate.ToString(format);
        }
        else
        {
            return objectToFormat.ToString();
        }
    }
}";

#pragma warning restore MA0182
}
