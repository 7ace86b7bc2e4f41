/*
 * Creates and caches one ClientLogger per category name. It decides which levels are enabled from
 * options captured when the provider is constructed.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Concurrent;

namespace PelneRex.Resonance.ClientFramework
{
	/// <summary>
	/// The alias lets the logging configuration address this provider under the key "UI".
	/// </summary>
	[ProviderAlias("UI")]
	public class ClientLoggerProvider : ILoggerProvider
	{
		private readonly ConcurrentDictionary<string, ClientLogger> _loggers = new ConcurrentDictionary<string, ClientLogger>();
		private IDisposable SettingsChangeToken = default!;

		public ClientLoggerProvider(ClientLoggerOptions Settings)
		{
			this.Settings = Settings;
		}

		public ClientLoggerProvider(IOptionsMonitor<ClientLoggerOptions> settings)
		{
			// Read once, so later changes to the options do not reach this provider.
			Settings = settings.CurrentValue;
		}


		internal ClientLoggerOptions Settings { get; private set; }

		public ILogger CreateLogger(string categoryName)
		{
			// The new ClientLogger argument is built on every call, but only the first one stored
			// for a category is ever returned.
			return _loggers.GetOrAdd(categoryName, new ClientLogger(this, categoryName));
		}

		public bool IsEnabled(LogLevel logLevel)
		{
			// LogLevel values run from Trace (0) to None (6). With the Information (2) minimum,
			// Warning (3) passes and Debug (1) does not. None on either side disables logging.
			var isEnabled = logLevel != LogLevel.None && Settings.LogLevel != LogLevel.None && Convert.ToInt32(logLevel) >= Convert.ToInt32(Settings.LogLevel);
			return isEnabled;
		}

		public void Dispose()
		{
			if (SettingsChangeToken != null)
			{
				SettingsChangeToken.Dispose();
				SettingsChangeToken = null!;
			}
		}
	}
}
