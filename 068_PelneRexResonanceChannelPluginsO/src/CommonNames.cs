/*
 * Holds a single string constant whose value is eventTableName.
 */
using PelneRex.Shared;

namespace PelneRex.Resonance.ChannelPlugins.OutboundDelivery
{
    internal class CommonNames
    {
        public const string EventTablename = "eventTableName";
    }
}
