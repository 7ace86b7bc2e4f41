namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    /// <summary>
    /// Which way a channel that allows updates moves changed values: by default Salesforce's values are read back
    /// into the data warehouse; with NORTALIADatawarehouseToSalesforce the warehouse's values are pushed to Salesforce.
    /// </summary>
    public enum UpdateBehaviorType
    {
        SalesforceToNORTALIADatawarehouse = 0,
        NORTALIADatawarehouseToSalesforce = 1,
    }
}
