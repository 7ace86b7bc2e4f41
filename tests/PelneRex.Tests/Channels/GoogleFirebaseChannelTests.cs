using System.Reflection;
using Newtonsoft.Json.Linq;
using PelneRex.Google.Shared.GoogleFirebase;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

/// <summary>
/// The direct channel's send goes to the service class of the execution assembly at Google's fixed addresses, so what
/// runs here is the part of the job before it: each contact's message, rendered from the tags the job writes, with the
/// device token of the channel's subscriber key as its recipient.
/// </summary>
public class GoogleFirebaseChannelTests
{
    private static object? Call(ActionInstanceGoogleFirebase instance, string method, params object[] args) =>
        typeof(ActionInstanceGoogleFirebase).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, args.Select(a => a.GetType()).ToArray())!.Invoke(instance, args);

    [Fact]
    public void Direct_channel_renders_each_contacts_message_for_the_device_token_of_its_subscriber_key()
    {
        var channel = Assert.IsType<ChannelGoogleFirebaseDirect>(PluginHelper.GetClass("PelneRex.Google.Shared", "PelneRex.Google.Shared.GoogleFirebase.ChannelGoogleFirebaseDirect"));
        channel.SubscriberKey = new AttributeColumn { Name = "DeviceToken" };
        var instance = Assert.IsType<ActionInstanceGoogleFirebase>(channel.GetActionInstance());
        instance.ProcessAction = new ActionChannelExecution { Channel = channel };
        var tag = instance.GenerateContentTag(new AttributeColumn { Name = "FirstName" }, false, false, null!);
        var configuration = new PersonalizeContentConfiguration([PersonalizeContentTemplate.Create("TEXT", "Hi " + tag)], new PersonalizeContentConfigurationOptions());

        IPersonalizeContentCachedRecord Contact(object token) => (IPersonalizeContentCachedRecord)Call(instance, "GetPersonalizeContentCachedRecord",
            new List<OfferDataSamplerAttribute> { new() { DatabaseColumnName = "DeviceToken", Value = token }, new() { DatabaseColumnName = "FirstName", Value = "Ann" } })!;

        var rendered = (IEnumerable<string>)Call(instance, "RenderPersonalizeContent", configuration, Contact("tok-1"))!;

        var message = JObject.Parse(Assert.Single(rendered));
        Assert.Equal(("Hi Ann", "tok-1"), ((string?)message["Content"], (string?)message["RecipientAddress"]));
        var noToken = Contact(DBNull.Value);
        Assert.True(noToken.InvalidRecord);
    }
}
