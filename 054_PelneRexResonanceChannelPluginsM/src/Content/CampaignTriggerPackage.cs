/*
 * Plain mutable holder for a name, a content string and a contact identifier; every member may be
 * null.
 */
namespace PelneRex.Resonance.ChannelPlugins.Marigold.Content
{
    public class CampaignTriggerPackage
    {
        public string? Name { get; set; }
        public string? Content { get; set; }
        public string? RPContactID { get; set; }
    }
}
