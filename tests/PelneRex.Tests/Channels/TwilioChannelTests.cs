using PelneRex.Resonance.Interactions.Channels.Twilio;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class TwilioChannelTests
{
    [Fact]
    public void Channel_read_back_from_its_xml_loads_its_messaging_services_from_the_messaging_service()
    {
        using var server = new LoopbackServer(_ => (200, "[{\"sid\":\"MG123\"}]"));
        var channel = new ChannelTwilio { MessagingServiceID = "MG123", UseTestMode = true };
        var back = Deserializor.Deserialize<ChannelTwilio>(channel.GetXML());
        Assert.Equal(("MG123", true), (back.MessagingServiceID, back.UseTestMode));
        Assert.IsType<ActionInstanceTwilio>(back.GetActionInstance());

        var saved = AppSettingsConfig.Plugins;
        AppSettingsConfig.Plugins = new PelneRexPluginConfiguration { Twilio = new TwilioSettings { TmsBaseUrl = server.Url } };
        try
        {
            Assert.Equal("[{\"sid\":\"MG123\"}]", back.PerformOfflineConfiguration("", "load_messaging_services", ""));
            Assert.ThrowsAny<Exception>(() => back.PerformOfflineConfiguration("", "delete_everything", ""));
        }
        finally
        {
            AppSettingsConfig.Plugins = saved;
        }

        var request = Assert.Single(server.Requests);
        Assert.Equal(("GET", "/api/v1/messagingService"), (request.Method, request.PathAndQuery));
    }
}
