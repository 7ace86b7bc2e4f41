using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Logging;
using PelneRex.Shared;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services;

/// <summary>
/// Bridges the static <see cref="PelneRex.Shared.AppSettingsConfig.Logger"/>
/// into the <see cref="ILoggerFactory"/> interface.
///
/// <para>The shared singleton is resolved at log-call time (not factory
/// construction time), so a later replacement of
/// <c>AppSettingsConfig.Logger</c> is picked up.</para>
/// </summary>
internal sealed class AppSettingsLoggerFactory : ILoggerFactory
{
    /// <summary>
    /// Process-wide singleton, created by a field initializer.
    /// </summary>
    public static AppSettingsLoggerFactory Instance { get; } = new AppSettingsLoggerFactory();

    /// <summary>
    /// <see langword="private"/> on purpose — the only construction path
    /// is the singleton initializer above.
    /// </summary>
    private AppSettingsLoggerFactory()
    {
    }

    /// <summary>
    /// Always returns the shared logger that forwards to the current
    /// <see cref="AppSettingsConfig.Logger"/>.
    /// </summary>
    public ILogger CreateLogger(string categoryName) => AppSettingsLogger.Instance;

    /// <summary>
    /// Every category returns the same forwarding logger, so added providers are never consulted.
    /// </summary>
    public void AddProvider(ILoggerProvider provider)
    {
        // Providers have no effect on this shim. Drop silently.
    }

    public void Dispose()
    {
        // Nothing to dispose.
    }
}

/// <summary>
/// Forwards every log call to <see cref="PelneRex.Shared.AppSettingsConfig.Logger"/>.
/// If the singleton is null at the time of the call we fall back to
/// <see cref="NullLogger.Instance"/>.
/// </summary>
internal sealed class AppSettingsLogger : ILogger
{
    /// <summary>
    /// Process-wide singleton; same field-initializer approach as
    /// <see cref="AppSettingsLoggerFactory.Instance"/>.
    /// </summary>
    public static AppSettingsLogger Instance { get; } = new AppSettingsLogger();

    /// <summary>
    /// <see langword="private"/> so the only construction path is the
    /// singleton; each log call re-reads <see cref="AppSettingsConfig.Logger"/>
    /// through <c>Target</c>.
    /// </summary>
    private AppSettingsLogger()
    {
    }

    /// <summary>
    /// Read on every call, so a logger assigned to AppSettingsConfig after startup takes effect at
    /// once. When it is null, calls fall through to the no-op logger instead of throwing.
    /// </summary>
    private static ILogger Target => AppSettingsConfig.Logger ?? NullLogger.Instance;

    /// <summary>
    /// The scope comes from whichever target is current when the scope begins. If the target is
    /// replaced later, that scope is not carried over.
    /// </summary>
    public IDisposable BeginScope<TState>(TState state) where TState : notnull
        => Target.BeginScope(state);

    /// <summary>
    /// IsEnabled and Log each read Target separately, so a swap between the two calls can route the
    /// entry to a logger that was not the one checked.
    /// </summary>
    public bool IsEnabled(LogLevel logLevel) => Target.IsEnabled(logLevel);

    public void Log<TState>(
        LogLevel logLevel,
        EventId eventId,
        TState state,
        Exception? exception,
        Func<TState, Exception?, string> formatter)
    {
        Target.Log(logLevel, eventId, state, exception, formatter);
    }
}
