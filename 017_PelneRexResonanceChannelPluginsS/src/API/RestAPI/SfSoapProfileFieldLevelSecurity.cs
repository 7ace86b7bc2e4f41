/*
 * One field permission; Readable is written only when ReadableSpecified is set.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    public class SfSoapProfileFieldLevelSecurity
    {
        public string Field { get; set; }

        public bool Editable { get; set; }

        public bool Readable { get; set; }

        public bool ReadableSpecified { get; set; }
    }
}
