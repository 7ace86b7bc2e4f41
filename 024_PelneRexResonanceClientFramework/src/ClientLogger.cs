/*
 * Implements the Microsoft.Extensions.Logging ILogger contract for the client.
 * ClientLoggerProvider creates one per category, and IsEnabled defers to that provider's level
 * check. Log does not consult IsEnabled itself. It builds or forwards a NORTALIALogEntry for
 * OperationsAPIService.AddLogEntry and prints any failure to the console.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Logging;
using System;

namespace PelneRex.Resonance.ClientFramework
{
	/// <summary>
	/// Sends entries to the server through OperationsAPIService. An NORTALIALogEntry state is sent as
	/// is; otherwise an exception takes precedence over the formatted message.
	/// </summary>
	public class ClientLogger : ILogger
	{
		private readonly string _name;

		/// <summary>
		/// Leaves Provider null, so IsEnabled reports true for every level.
		/// </summary>
		public ClientLogger()
		{
		}

		public ClientLoggerProvider Provider { get; private set; } = default!;

		public string Category { get; private set; } = default!;

		public ClientLogger(ClientLoggerProvider Provider, string Category)
		{
			this.Provider = Provider;
			this.Category = Category;
		}

		public ClientLogger(string name)
		{
			_name = name;
		}

		/// <summary>
		/// Scopes are not supported. Callers get null, not a disposable.
		/// </summary>
		public IDisposable BeginScope<TState>(TState state)
		{
			return null!;
		}

		public bool IsEnabled(LogLevel logLevel)
		{
			if (Provider == null)
				return true;

			return Provider.IsEnabled(logLevel);
		}

		public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
		{
			try
			{
				// An entry passed as state is forwarded unchanged, ignoring logLevel and
				// exception.
				if (state is NORTALIALogEntry log)
				{
					OperationsAPIService.AddLogEntry(log);
				}
				else if (exception != null)
					{
					// LogDetails = { ... } without new sets properties on the instance the entry
					// already holds. If that is null, the resulting exception lands in the catch
					// below.
					var logDetails = new NORTALIALogEntry
					{
						Category = "Client Log Entry",
						LogDetails =
						{
							AppDomainName = "Interaction.exe",
							EventId = 0,
							FormattedMessage = LoggerHelper.ToJSONString(exception),
							Message = exception.Message,
							MachineName = System.Environment.MachineName,
							Priority = 0,
							ProcessId = "0",
							Timestamp = DateTime.UtcNow,
							Title = "Client Log Entry", 
							Severity = logLevel.ToString(),
							ProcessName =  System.Reflection.Assembly.GetExecutingAssembly().Location
						}
					};

					OperationsAPIService.AddLogEntry(logDetails);
				}
				else if (formatter != null)
				{
					// Used only when there is neither an entry state nor an exception. Message
					// carries the formatter's output.
					var logDetails = new NORTALIALogEntry
					{
						Category = "Business Error",
						LogDetails =
						{
							AppDomainName = "Interaction.exe",
							EventId = 0,
							FormattedMessage = @"{""Message"": ""formatter(state, exception)""}",
							Message = formatter(state, exception),
							MachineName = System.Environment.MachineName,
							Priority = 0,
							ProcessId = "0",
							Timestamp = DateTime.UtcNow,
							Title = "Client Log Entry",
							Severity = logLevel.ToString(),
							ProcessName = System.Reflection.Assembly.GetExecutingAssembly().Location
						}
					};

					OperationsAPIService.AddLogEntry(logDetails);

				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
		}
	}
}
