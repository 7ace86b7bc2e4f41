/*
 * Base for providers that keep one logger per category and hold the current options. The monitor
 * constructor chains to the fixed-options one, then subscribes so that Settings is replaced on
 * each change. Each logger gets Provider set to this provider, so it reads Settings through the
 * provider at call time.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Concurrent;

namespace PelneRex.Shared.Logging
{
    public abstract partial class PelneRexLoggerProviderBase<TPelneRexLoggerBase, TLoggerOptions>
        : IPelneRexLoggerProvider<TLoggerOptions>, ILoggerProvider
        where TPelneRexLoggerBase : PelneRexLoggerBase<TLoggerOptions>, new()
        where TLoggerOptions : PelneRexLoggerOptions
    {

        protected readonly ConcurrentDictionary<string, TPelneRexLoggerBase> _loggers;

        /// <summary>
        /// Stays null when the fixed-options constructor is used.
        /// </summary>
        protected IDisposable? _settingsChangeToken;

        protected PelneRexLoggerProviderBase(
            IOptionsMonitor<TLoggerOptions> dbSettings)
            : this(dbSettings.CurrentValue)
        {
            _settingsChangeToken = dbSettings.OnChange(
                (TLoggerOptions settings) => Settings = settings);
        }

        protected PelneRexLoggerProviderBase(TLoggerOptions settings)
        {
            Settings = settings;
            _loggers = new ConcurrentDictionary<string, TPelneRexLoggerBase>();
        }
        
        public TLoggerOptions Settings { get; private set; }

        public ILogger CreateLogger(string categoryName)
        {
            // The value form builds a new logger even when the category already exists; GetOrAdd
            // then discards it and returns the cached instance.
            return _loggers.GetOrAdd(categoryName,
                new TPelneRexLoggerBase { Provider = this, Category = categoryName });
        }

        public virtual bool IsEnabled(LogLevel logLevel)
        {
            // With Settings at Information (2), Warning (3) is enabled and Debug (1) is not. None
            // on either side disables logging.
            var isEnabled = (logLevel != LogLevel.None
                && Settings.LogLevel != LogLevel.None
                && Convert.ToInt32(logLevel) >= Convert.ToInt32(Settings.LogLevel));

            return isEnabled;
        }

        /// <summary>
        /// Only the change subscription is released. With fixed options the token is null, so the
        /// method returns early.
        /// </summary>
        public void Dispose()
        {
            if (_settingsChangeToken is null)
            {
                return;
            }

            _settingsChangeToken.Dispose();
            _settingsChangeToken = null;
            GC.SuppressFinalize(this);
        }
    }
}
