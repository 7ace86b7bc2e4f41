/*
 * Holds .NET custom format strings for date-times, times and two-decimal numbers.
 */
namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

public static class DefaultAttributeValueFormatNames
{
    public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
    public const string DateTimeFormat2 = "yyyyMMddHHmmss";
    public const string TimeFormat = "HH:mm:ss";
    /// <summary>
    /// The leading "#" drops a zero integer part, so 0.5 formats as ".50".
    /// </summary>
    public const string NumericFormat = "#.00";
}
