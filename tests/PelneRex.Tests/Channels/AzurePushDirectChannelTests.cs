using System.Reflection;
using System.Runtime.ExceptionServices;
using Newtonsoft.Json;
using PelneRex.Azure.Shared.AzurePushDirect;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

/// <summary>
/// The channel's send hands each message to the direct push service that the program loads from the execution
/// assembly (PelneRex.Azure.Execution.AzurePushDirect.AzurePushDirectService), which no part holds; what runs here is
/// the message the send queue carries to it.
/// </summary>
public class AzurePushDirectChannelTests
{
    private static object? Invoke(object instance, string method, params object[] args)
    {
        try
        {
            return instance.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(m => m.Name == method && m.GetParameters().Length == args.Length && (args.Length == 1 || m.GetParameters()[1].ParameterType == typeof(IPersonalizeContentCachedRecord)))
                .Invoke(instance, args);
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException!).Throw();
            throw;
        }
    }

    [Fact]
    public void Send_renders_each_contacts_message_for_the_device_its_recipient_key_names()
    {
        var channel = Assert.IsType<ChannelAzurePushDirect>(PluginHelper.GetClass("PelneRex.Azure.Shared", "PelneRex.Azure.Shared.AzurePushDirect.ChannelAzurePushDirect"));
        var devices = new DatabaseTable { TableName = "Devices", Schema = "public" };
        channel.RecipientAddressKeyField = new AttributeColumn(devices.AddColumn("DeviceHandle", ColumnDataType.String, 200));
        var instance = Assert.IsType<ActionInstanceAzurePushDirect>(channel.GetActionInstance());
        instance.ProcessAction = new ActionChannelExecution { Channel = channel };
        var templates = new List<PersonalizeContentTemplate> { PersonalizeContentTemplate.Create("TEXT", "Hi {{FirstName}}, \\u00a310 off" + Environment.NewLine) };

        string[] Render(string? handle)
        {
            var record = (IPersonalizeContentCachedRecord)Invoke(instance, "GetPersonalizeContentCachedRecord", new List<OfferDataSamplerAttribute>
            {
                new() { DatabaseColumnName = "DeviceHandle", DataType = ColumnDataType.String, Value = (object?)handle ?? DBNull.Value },
                new() { DatabaseColumnName = "FirstName", DataType = ColumnDataType.String, Value = "Zoë" },
            })!;
            return record.InvalidRecord ? [] : ((IEnumerable<string>)Invoke(instance, "RenderPersonalizeContent", new PersonalizeContentConfiguration(templates, new PersonalizeContentConfigurationOptions()), record)!).ToArray();
        }

        var message = JsonConvert.DeserializeObject<AzurePushDirectMessage>(Assert.Single(Render("fcm-handle-1")))!;
        Assert.Equal(("fcm-handle-1", "Hi Zoë, £10 off"), (message.RecipientAddress, message.Content.TrimEnd()));
        Assert.Empty(Render(null));
    }
}
