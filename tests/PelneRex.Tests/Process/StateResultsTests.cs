/*
 * An integration test on a fresh tenant. It stores two data extract channels, one interaction and
 * three channel executions, each with a "Targeted" result. It then asks StateResultsHelper for the
 * summary of the first channel's Targeted metric. The check is that the second channel's count is
 * added to the interaction result of its own day rather than lost or put on another day.
 */
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

public class StateResultsTests
{
    [Fact]
    public void Targeted_counts_of_a_second_channel_of_the_kind_go_to_the_interaction_of_their_own_day()
    {
        using var tenant = new TestTenant();
        var ops = tenant.Connections.OperationDatabase;
        // two extract channels share a label; the second's rows sort after the first's
        var first = new ChannelDataExtract { ID = new Guid("00000000-0000-0000-0000-000000000001"), Name = "Extract" };
        var second = new ChannelDataExtract { ID = new Guid("00000000-0000-0000-0000-000000000002"), Name = "Extract again" };
        CollectionPersistence.UpdateObjects(ops, new PelneRex.Resonance.Process.Interactions.Channels.Channels { first, second });
        Guid interactionID;
        using (var store = new StorageDataContext(ops))
        {
            // The interaction is saved as a file in a folder; its file ID is what every execution
            // below points to.
            store.CreateFolder(new FolderStorageItem { Name = "Interactions" }, "jane", out var folder);
            interactionID = store.SaveNewFile(new FileStorageItem(new Interaction { Name = "Welcome" }), "jane", folder.ID).ID;
        }
        // Noon UTC two days ago and yesterday; the results are compared below by the local date of
        // these times.
        var (dayBefore, yesterday) = (DateTime.UtcNow.Date.AddDays(-2).AddHours(12), DateTime.UtcNow.Date.AddDays(-1).AddHours(12));
        using (var context = ContextHelper.GetClientOpsContext(ops))
        {
            // The first channel gets 5 on the earlier day and 7 yesterday, and the second gets 3
            // on the earlier day.
            foreach (var (channel, day, count) in new[] { (first, dayBefore, 5m), (first, yesterday, 7m), (second, dayBefore, 3m) })
            {
                var execution = new ChannelExecution
                {
                    OfferActivityName = "Extract", OfferChannelSubName = "", ResultsTableName = "NA", ExecutionDate = day, ExecutionStatus = "Completed",
                    ChannelAssemblyName = "PelneRex", ChannelClassName = typeof(ChannelDataExtract).FullName!, ChannelID = channel.ID, IsActive = true, InteractionID = interactionID
                };
                context.ChannelExecutions.Add(execution);
                // Saving each execution first gives it its ChannelExecutionID, which the result
                // row needs.
                context.SaveChanges();
                context.ChannelExecutionResults.Add(new ChannelExecutionResult
                {
                    ChannelExecutionID = execution.ChannelExecutionID, StateName = "Targeted", StateID = channel.ID, StateCategory = channel.Name, CurrentValue = count, DateLastUpdated = day
                });
            }
            context.SaveChanges();
        }

        // Only the first channel's metric is asked for, starting three days back so both days fall
        // in range; exactly one series must come back.
        var series = Assert.Single(StateResultsHelper.GetSummaryStateResults(ops, new FulfillmentResultsSearchArgs
        {
            StartDate = DateTime.UtcNow.AddDays(-3),
            FulfillmentStates = new List<IFulfillmentMetric> { new FulfillmentMetric { ID = first.ID, ChannelID = first.ID, Name = "Targeted" } }
        }));

        // Days with no results are skipped. The earlier day must total 5 + 3 = 8, yesterday 7,
        // keyed by local date.
        Assert.Equal(new[] { (dayBefore.ToLocalTime().Date, 8m), (yesterday.ToLocalTime().Date, 7m) },
            series.Results.Where(r => r.InteractionResults.Any()).Select(r => (r.SystemTimestamp, Assert.Single(r.InteractionResults).Value)).OrderBy(r => r.Item1));
    }
}
