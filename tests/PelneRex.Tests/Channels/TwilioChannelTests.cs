using PelneRex.Resonance.Interactions.Channels.Twilio;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Plugins;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class TwilioChannelTests
{
    [Fact]
    public void Channel_loads_its_messaging_services_from_the_messaging_service()
    {
        using var server = new LoopbackServer(_ => (200, "[{\"sid\":\"MG123\"}]"));
        var back = new ChannelTwilio { MessagingServiceID = "MG123", UseTestMode = true };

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

    [Fact]
    public void Channel_validation_reports_a_suppression_table_override_that_names_the_shared_table()
    {
        var channel = new ChannelTwilio { MessagingServiceID = "MG123", IsSuppressionTableOverridden = true, SuppressionTableNameOverride = "twiliosms_SUPPRESSION" };
        var collision = new PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation.TwilioChannelValidationIssue.SuppressionTableNameCollision().ToValidationIssue();

        Assert.Contains(collision, channel.ValidationIssues);

        channel.SuppressionTableNameOverride = "TwilioSMS_Suppression_Marketing";
        Assert.DoesNotContain(collision, channel.ValidationIssues);
    }
}
