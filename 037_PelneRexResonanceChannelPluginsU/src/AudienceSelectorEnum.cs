/*
 * Lists four kinds of audience selector; NamedUser is the default value 0.
 */
namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship
{
    public enum AudienceSelectorEnum
    {
        NamedUser,
        Tag,
        DeviceToken,
        ChannelID
    }
}
