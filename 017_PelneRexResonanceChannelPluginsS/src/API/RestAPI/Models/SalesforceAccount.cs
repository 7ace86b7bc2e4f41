
/*
 * Carries an Account's name and description on top of the SObject base fields.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI.Models
{
    /// <summary>
    /// An Account record.
    /// </summary>
    public class SalesforceAccount : SObject
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
