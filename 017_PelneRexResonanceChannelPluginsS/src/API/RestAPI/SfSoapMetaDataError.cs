/*
 * Holds a Metadata result's error status code and message.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    public class SfSoapMetaDataError
    {
        public string StatusCode { get; set; }

        public string Message { get; set; }
    }
}
