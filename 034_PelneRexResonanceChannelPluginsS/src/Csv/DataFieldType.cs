/*
 * Names the three kinds of value a CSV cell can be tagged with.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Csv;

public enum DataFieldType
{
    Text,
    Number,
    Date
}
