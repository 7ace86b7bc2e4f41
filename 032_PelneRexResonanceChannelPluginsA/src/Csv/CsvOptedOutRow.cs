using LumenWorks.Framework.IO.Csv;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic
{
    /// <summary>
    /// One contact of the list's opt-out export: an unsubscribe at the contact's last change.
    /// </summary>
    public class CsvOptedOutRow : CsvFulfillmentRow
    {
        public CsvOptedOutRow(CsvReader csv)
        {
            EmailAddress = csv["EMAIL"];
            FulfillmentState = EngagementExportType.Unsubscribed;
            EventTimestamp = ParseDate(csv["Last Modified Date"]);
            ChannelID = csv["ChannelID"];
            ChannelExecutionID = int.TryParse(csv["ChannelExecutionID"], out var id) ? id : 0;
        }
    }
}
