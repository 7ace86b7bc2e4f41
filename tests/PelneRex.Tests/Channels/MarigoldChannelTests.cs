using PelneRex.Resonance.ChannelPlugins.Marigold;
using PelneRex.Shared.Serialization;
using Xunit;

namespace PelneRex.Tests.Channels;

public class MarigoldChannelTests
{
    [Fact]
    public void Channel_read_back_from_its_xml_keeps_its_settings_and_creates_its_action_instance()
    {
        var channel = new ChannelMarigold { ServiceUrl = "http://127.0.0.1:1/", Username = "u", Password = "p", ClientId = "c", OptOutMessageId = "42" };

        var back = Deserializor.Deserialize<ChannelMarigold>(channel.GetXML());

        Assert.Equal(("http://127.0.0.1:1/", "u", "c", "42"), (back.ServiceUrl, back.Username, back.ClientId, back.OptOutMessageId));
        Assert.IsType<ActionInstanceMarigold>(back.GetActionInstance());
    }

    [Fact]
    public void Content_holds_an_opt_out_message_only_with_a_merge_block()
    {
        Assert.True(MarigoldHelper.MatchAnyOptOutMessage("Leave us: {[unsub]}"));
        Assert.False(MarigoldHelper.MatchAnyOptOutMessage("Leave us: unsub"));
    }
}
