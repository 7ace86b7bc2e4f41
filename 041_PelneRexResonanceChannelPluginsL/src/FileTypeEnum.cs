/*
 * Two file types; UsPii is zero and so the default value.
 */
namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    public enum FileTypeEnum
    {
        UsPii,
        EuPii
    }
}
