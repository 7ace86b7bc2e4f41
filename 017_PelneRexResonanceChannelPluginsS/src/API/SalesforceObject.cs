namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API
{
    /// <summary>
    /// A Salesforce object the channel can send to, as its settings list them (ID is the channel's SalesForceObjectID).
    /// </summary>
    public class SalesforceObject
    {
        public int ID { get; set; }

        public string Name { get; set; }
    }
}
