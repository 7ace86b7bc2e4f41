using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

/// <summary>
/// The data types the channel's built-in attributes take: an email address attribute is text.
/// </summary>
public static class BuildInAttributes
{
    public const ColumnDataType TEXT_DATATYPE_EMAILADDRESS = ColumnDataType.String;
}
