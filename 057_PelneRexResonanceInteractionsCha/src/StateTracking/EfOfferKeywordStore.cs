/*
 * Looks up the SMS keywords of the offer bound to one channel execution of a client. The client's
 * connection strings feed a per-call data context. That context reads the latest offer-template
 * row for the execution. The row's offer is then loaded from structural storage, and its first SMS
 * template is mapped to keywords. Only a failed connection-string lookup is caught and logged. A
 * missing row, a non-Offer object or an unusable template each yield null, and both contexts are
 * disposed in finally blocks, inner first.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

/// <summary>
/// Best-effort resolver for <see cref="OfferKeywords"/>: reads the latest
/// <c>ChannelExecutionOfferTemplates</c> row for the execution, loads its <c>Offer</c>
/// through <c>StorageDataContext.GetSerializationObject</c>, takes the offer's first
/// SMS template and maps its keywords with null checks.
/// </summary>
public sealed class EfOfferKeywordStore : IOfferKeywordStore
{
    /// <summary>The <c>Offer</c> delivery-method label.</summary>
    private const string DeliveryMethod = "SMS";

    /// <summary>
    /// The static DefaultConnectionStringsResolver and DefaultDataContextFactory supply the
    /// production delegates; none of the arguments is null-checked, so a null delegate only fails
    /// on the first ResolveAsync call.
    /// </summary>
    public EfOfferKeywordStore(
        Func<Guid, ConnectionStrings> connectionStringsResolver,
        Func<ConnectionStrings, InteractionWorkflowDataContext> dataContextFactory,
        ILogger<EfOfferKeywordStore> logger)
    {
        this.ConnectionStringsResolver = connectionStringsResolver;
        this.DataContextFactory = dataContextFactory;
        this.Logger = logger;
    }

    private Func<Guid, ConnectionStrings> ConnectionStringsResolver { get; }

    private Func<ConnectionStrings, InteractionWorkflowDataContext> DataContextFactory { get; }

    private ILogger<EfOfferKeywordStore> Logger { get; }

    /// <summary>
    /// Resolves a client's connection strings via
    /// <c>ClientAccessHelper.GetConnectionStrings</c>.
    /// </summary>
    public static Func<Guid, ConnectionStrings> DefaultConnectionStringsResolver =>
        ClientAccessHelper.GetConnectionStrings;

    /// <summary>
    /// Creates the data context from the operation database connection with
    /// <c>optionalInformationOnly</c> = false.
    /// </summary>
    public static Func<ConnectionStrings, InteractionWorkflowDataContext> DefaultDataContextFactory =>
        cs => new InteractionWorkflowDataContext(cs.OperationDatabase, optionalInformationOnly: false);

    /// <summary>
    /// Null means the keywords are unknown for this execution; the cancellation token reaches only
    /// the EF query, not the storage load.
    /// </summary>
    public async Task<OfferKeywords?> ResolveAsync(Guid clientId, int channelExecutionId, CancellationToken cancellationToken)
    {
        ConnectionStrings connectionStrings;
        try
        {
            connectionStrings = this.ConnectionStringsResolver(clientId);
        }
        catch (Exception ex)
        {
            // Swallow and report: the keywords are then unknown for this execution.
            this.Logger.LogWarning(
                ex,
                "Failed to resolve connection strings for client {ClientID}; offer keywords unavailable for execution {ChannelExecutionID}.",
                clientId,
                channelExecutionId);
            return null;
        }

        // The factory runs outside any try block, so an exception here propagates to the caller
        // instead of being logged, and there is nothing yet to dispose.
        InteractionWorkflowDataContext dataContext = this.DataContextFactory(connectionStrings);
        try
        {
            // Only the latest row for the execution, highest template instance first.
            ChannelExecutionOfferTemplate? offerTemplate = await dataContext.Context.ChannelExecutionOfferTemplates
                .Where(o => o.ChannelExecutionID == channelExecutionId && o.IsLatest)
                .OrderByDescending(o => o.OfferTemplateInstanceID)
                .FirstOrDefaultAsync(cancellationToken)
                .ConfigureAwait(false);

            if (offerTemplate is null)
            {
                // The IsEnabled guard skips building the log call's argument array when debug
                // logging is off.
                if (this.Logger.IsEnabled(LogLevel.Debug))
                {
                    this.Logger.LogDebug(
                        "No latest offer associated with execution {ChannelExecutionID}; survey-response classification disabled this cycle.",
                        channelExecutionId);
                }
                return null;
            }

            // Structural storage opens a second context on the same operation database as the data
            // context above.
            var structuralStorage = new StorageDataContext(connectionStrings.OperationDatabase);
            try
            {
                // The type pattern rejects both a null result and an object that is not an Offer,
                // and both cases return null.
                if (structuralStorage.GetSerializationObject(offerTemplate.OfferID, true, null, false) is not Offer offer)
                {
                    return null;
                }

                // The as-cast turns a missing template, or one that is not an SMSTemplate, into
                // null. FromTemplate maps that null to null, and it does the same when the primary
                // keyword is blank.
                return OfferKeywords.FromTemplate(offer.GetFirstTemplate(DeliveryMethod) as SMSTemplate);
            }
            finally
            {
                (structuralStorage as IDisposable)?.Dispose();
            }
        }
        finally
        {
            (dataContext as IDisposable)?.Dispose();
        }
    }
}
