/*
 * Decides whether a seed send is needed and publishes it. The checks run in order: the request's
 * own flag, then its seed groups, then whether the store returns any seeds. Each check that stops
 * the send returns its own result type. When all pass, it settles an execution id and builds a
 * correlation id. The request then turns the seeds and a send context into events, which go to the
 * publisher in one call.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using PelneRex.Resonance.Interactions.Channels.Twilio.Send;
using PelneRex.Resonance.Shared.Seeds;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging;

/// <summary>Default <see cref="ISeedSender"/>: resolves the latest seeds and publishes caller-built events.</summary>
internal sealed class SeedSender : ISeedSender
{
    public SeedSender(
        ISeedStore seedStore,
        ISendSmsPublisher publisher,
        Func<int> newSyntheticExecutionId)
    {
        SeedStore = seedStore;
        Publisher = publisher;
        NewSyntheticExecutionId = newSyntheticExecutionId;
    }

    private ISeedStore SeedStore { get; }
    private ISendSmsPublisher Publisher { get; }
    private Func<int> NewSyntheticExecutionId { get; }

    public async Task<SeedSendResult> SendAsync(SeedSendRequest request, CancellationToken cancellationToken)
    {
        // Checked first, so a request that needs no seed task never touches the seed store.
        if (!request.IsSeedTaskRequired)
        {
            return new SeedSendResult.AlreadySent();
        }

        if (request.SeedGroups.Count == 0)
        {
            return new SeedSendResult.NoSeedGroups();
        }

        var seeds = SeedStore.GetLatestSeeds(request.SeedGroups);
        if (seeds.Count == 0)
        {
            return new SeedSendResult.NoSeeds();
        }

        // Any id of zero or below is replaced by one from the delegate. For example, 0 becomes the
        // delegate's value, while 57 is kept. The chosen id flows into the correlation id, the
        // context and the result.
        var executionId = request.ChannelExecutionId > 0
            ? request.ChannelExecutionId
            : NewSyntheticExecutionId();

        string correlationId;
        // Any build result other than Success ends the send, and the returned result carries the
        // execution id that was tried.
        if (CorrelationId.BuildSeed(request.ClientId, executionId) is BuildCorrelationIdResult.Success built)
        {
            correlationId = built.Value.ToString();
        }
        else
        {
            return new SeedSendResult.InvalidCorrelationId(executionId);
        }

        var context = new SendChannelContext(
            request.ClientId,
            executionId,
            request.MessagingServiceSid,
            correlationId,
            request.GetUnsubscribeNumbers(),
            request.UseTestMode,
            request.Pass);
        var events = request.BuildEvents(seeds, context);
        if (events.Count == 0)
        {
            return new SeedSendResult.NothingToPublish(seeds.Count);
        }

        // Publisher exceptions propagate, so Published is returned only after a successful
        // publish. Its count is the number of events, which may differ from the number of seeds.
        await Publisher.PublishAsync(events, cancellationToken);
        return new SeedSendResult.Published(executionId, events.Count);
    }
}
