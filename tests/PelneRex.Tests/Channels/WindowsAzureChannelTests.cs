/*
 * Checks a notification hub channel, built the way the plugin lookup builds it, against a hub in
 * the process that the test fills through a client made from the channel's own connection string
 * and hub name. One test saves an active channel execution, runs the channel's synchronisation and
 * reads back the result rows written against that execution. The other registers more devices than
 * one page holds and asks the channel for its registered tags through its offline configuration
 * entry point.
 */
using System.Xml.Linq;
using Microsoft.Azure.NotificationHubs;
using Newtonsoft.Json;
using PelneRex.Azure.Shared.AzureNotificationHub;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Channels;

/// <summary>
/// The hub's registration counts go through part 003's notification hub service to the Notification Hubs stand-in, a
/// hub in the process that keeps the registrations devices make; the synchronisation writes the counts to each active
/// execution's subscriber metrics.
/// </summary>
public class WindowsAzureChannelTests
{
    [Fact]
    public void Synchronisation_writes_the_hubs_registration_counts_of_each_platform_to_each_executions_subscriber_metrics()
    {
        using var tenant = new TestTenant();
        // The channel comes from the plugin lookup by assembly and class name, and IsType fails
        // the test if that lookup yields another type.
        var channel = Assert.IsType<ChannelWindowsAzure>(PluginHelper.GetClass("PelneRex.Azure.Shared", "PelneRex.Azure.Shared.AzureNotificationHub.ChannelWindowsAzure"));
        // A fresh hub name per test gives an empty hub, so registrations made by the other test
        // cannot add to the counts or tags.
        channel.NotificationHubName = "offers-" + Guid.NewGuid().ToString("N");
        channel.ConnectionString = "Endpoint=sb://offers.servicebus.windows.net/;SharedAccessKeyName=DefaultFullSharedAccessSignature;SharedAccessKey=a2V5";
        // Same connection string and hub name as the channel, so these registrations land in the
        // hub the channel reads.
        var hub = NotificationHubClient.CreateClientFromConnectionString(channel.ConnectionString, channel.NotificationHubName);
        // Five registrations of four kinds; AppleRegistrationDescription is the only kind made
        // twice.
        foreach (var device in new RegistrationDescription[] { new AppleRegistrationDescription(), new AppleRegistrationDescription(), new FcmRegistrationDescription(), new MpnsRegistrationDescription(), new WindowsRegistrationDescription() })
        {
            hub.CreateRegistrationAsync(device).GetAwaiter().GetResult();
        }
        var execution = new ChannelExecution
        {
            OfferActivityName = "Push", OfferChannelSubName = "", ResultsTableName = "NA", ExecutionDate = DateTime.UtcNow, ExecutionStatus = "Completed",
            ChannelAssemblyName = "PelneRex", ChannelClassName = typeof(ChannelWindowsAzure).FullName!, ChannelID = channel.ID, IsActive = true
        };
        // The execution is saved before synchronising so that it has the ChannelExecutionID the
        // written results are looked up by.
        using (var context = ContextHelper.GetClientOpsContext(tenant.Connections.OperationDatabase))
        {
            context.ChannelExecutions.Add(execution);
            context.SaveChanges();
        }

        // The null-forgiven arguments must go untouched on this path, or the call would throw.
        channel.SynchroniseData(null!, tenant.Connections, null!, new List<ChannelExecution> { execution }, "", new XElement("task"));

        // A new context reads what the synchronisation committed rather than anything tracked
        // earlier.
        using var ops = ContextHelper.GetClientOpsContext(tenant.Connections.OperationDatabase);
        // ToList brings the rows into memory first, so the tuple projection and ordering are not
        // translated into SQL.
        var results = ops.ChannelExecutionResults.Where(r => r.ChannelExecutionID == execution.ChannelExecutionID).ToList()
            .Select(r => (r.StateID, r.StateCategory, r.CurrentValue)).OrderBy(r => r.StateID);
        // The expected values add up to four of the five registrations, so one kind of
        // registration is expected to yield no row; both sides are ordered by state ID so row
        // order does not matter, and every row carries the channel's name as its category.
        Assert.Equal(new[]
        {
            (Guid.Parse("63bb65f5-432c-405a-b056-a6f6c3b390c9"), channel.Name, 1m),
            (Guid.Parse("63138854-3603-4911-a155-90164e2dcfac"), channel.Name, 1m),
            (Guid.Parse("41d696ba-295c-4a47-94c9-1958a0cf7b7b"), channel.Name, 2m),
        }.OrderBy(r => r.Item1), results);
    }

    [Fact]
    public void Tag_list_of_the_channel_admin_takes_in_the_tags_on_every_page_of_the_hubs_registrations()
    {
        var channel = Assert.IsType<ChannelWindowsAzure>(PluginHelper.GetClass("PelneRex.Azure.Shared", "PelneRex.Azure.Shared.AzureNotificationHub.ChannelWindowsAzure"));
        channel.NotificationHubName = "offers-" + Guid.NewGuid().ToString("N");
        channel.ConnectionString = "Endpoint=sb://offers.servicebus.windows.net/;SharedAccessKeyName=DefaultFullSharedAccessSignature;SharedAccessKey=a2V5";
        var hub = NotificationHubClient.CreateClientFromConnectionString(channel.ConnectionString, channel.NotificationHubName);
        // more devices than the hub returns in one page; the last one registers under a tag of its own
        for (int i = 0; i <= NotificationHubClient.PageSize; i++)
        {
            // The loop runs PageSize + 1 times, so with a page size of 100 the hub ends up with
            // 101 "cork" registrations plus the "dublin" one, 102 in all.
            hub.CreateRegistrationAsync(new AppleRegistrationDescription { Tags = new HashSet<string> { "cork" } }).GetAwaiter().GetResult();
        }
        hub.CreateRegistrationAsync(new FcmRegistrationDescription { Tags = new HashSet<string> { "dublin" } }).GetAwaiter().GetResult();

        // The offline configuration call returns JSON text, read here as a list of RegisteredTag.
        var tags = JsonConvert.DeserializeObject<List<RegisteredTag>>(channel.PerformOfflineConfiguration("", "GetRegisteredTags", ""))!;

        // Each tag appears once although "cork" sits on PageSize + 1 registrations, and the list
        // holds tags from past the first page.
        Assert.Equal(new[] { "cork", "dublin" }, tags.Select(t => t.Tag));
    }
}
