using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    internal static class AttributeExtensions
    {
        extension(IAttribute attribute)
        {
            /// <summary>
            /// True for an attribute that can hold a record's last-modified time (a date and time column), which the
            /// data transfer compares with Salesforce's modified dates to update only the newer rows.
            /// </summary>
            public bool IsUpdatedDateCandidate =>
                attribute.DataType is ColumnDataType.DateTime or ColumnDataType.DateTimeOffset or ColumnDataType.TimeStamp;
        }
    }
}
