using PelneRex.Resonance.Interactions.Channels.Twilio.Send;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

/// <summary>
/// Drops abandoned active-send progress rows; any exception is passed to the supplied handler.
/// </summary>
internal sealed class TwilioSynchronisationCoordinator
{
    /// <summary>
    /// A progress row untouched for longer than this is treated as abandoned.
    /// </summary>
    public static readonly TimeSpan StaleProgressThreshold = TimeSpan.FromDays(7);

    /// <summary>
    /// Exceptions from the purge go to the handler instead of propagating out of SynchroniseAsync.
    /// </summary>
    public TwilioSynchronisationCoordinator(
        ISendProgressStore progressStore,
        Action<Exception> handleException)
    {
        ProgressStore = progressStore;
        HandleException = handleException;
    }

    private ISendProgressStore ProgressStore { get; }

    private Action<Exception> HandleException { get; }

    public async Task SynchroniseAsync(CancellationToken cancellationToken)
    {
        try
        {
            // Rows untouched for longer than 7 days are removed on each call.
            await ProgressStore.PurgeStaleAsync(StaleProgressThreshold, cancellationToken)
                .ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            HandleException(exception);
        }
    }
}
