namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    /// <summary>
    /// A custom field's type, as the Metadata API names it.
    /// </summary>
    public enum SfSoapFieldType
    {
        Text,
        Number,
    }
}
