/*
 * Checks that a newly loaded Facebook broadcast channel lists a missing app secret among its
 * validation issues. It also checks that a post action's JSON keeps a quote and a line break
 * intact when parsed back.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using PelneRex.Shared.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class FacebookBroadcastChannelTests
{
    [Fact]
    public void A_new_channel_from_the_plugin_loader_reports_its_missing_app_secret()
    {
        var channel = (ChannelFacebookBroadcast)PluginHelper.GetClass("PelneRex.Resonance.Interactions.Channels.Facebook", typeof(ChannelFacebookBroadcast).FullName!);

        // The issue is compared as the string that the validation helper produces.
        Assert.Contains((string)PluginValidationIssue.NoAppSecretHasBeenProvided(), channel.ValidationIssues);
    }

    [Fact]
    public void The_post_action_is_sent_as_json_that_keeps_a_quoted_name_and_a_link_with_a_line_break()
    {
        var action = new FacebookAction { Name = "Say \"hi\"", Link = "https://example.com/?a=1\n" };

        var sent = JObject.Parse(action.GetJSON());

        // Name and link read back equal to the originals, so the quote and the newline are escaped
        // and restored correctly.
        Assert.Equal(("Say \"hi\"", "https://example.com/?a=1\n"), ((string)sent["name"]!, (string)sent["link"]!));
    }
}
