/*
 * Appends log entries as JSON lines to a daily text file under ApplicationData/PelneRex/Client
 * Logs. LogMessage queues entries and, when it is given an exception, queues an error entry built
 * from it. If no writer is running, it then starts a background task that drains the queue into
 * the file. The static _isWriterBusy flag, guarded by the static _lock, is shared by all
 * instances. LogMessageImmediate writes one entry synchronously under the same lock. Before each
 * drain, files older than 14 days are pruned, at most once a day.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Logging;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ClientFramework
{
	public class ClientFileLogger
	{
		readonly ConcurrentQueue<NORTALIALogEntry> _logQueue;
		static readonly object _lock = new object();
		static bool _isWriterBusy = false;
		DateTime? _lastHousekeep;
		static Task? _currentTask;

		public ClientFileLogger()
		{
			this._logQueue = new ConcurrentQueue<NORTALIALogEntry>();
		}

		private async Task WriteToFileAsync()
		{
			try
			{
				PerformHousekeeping();

				if (!Directory.Exists(ExportPath))
					Directory.CreateDirectory(ExportPath);

				using FileStream fileStream = new FileStream(CurrentFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				using StreamWriter sw = new StreamWriter(fileStream);

				while (true)
				{
					// The drain ends as soon as the queue is empty. A later LogMessage starts a
					// new task.
					if (!_logQueue.TryDequeue(out NORTALIALogEntry? log))
						break;

					// Entries without LogDetails are dropped silently.
					if (log.LogDetails == null)
						continue;

					try
					{
						await sw.WriteLineAsync(LoggerHelper.ConvertDBLogToJson(log.LogDetails));
					}
					catch (Exception ex)
					{
						// If serialization fails, the exception message is written in the entry's
						// place, so one bad entry does not stop the drain.
						await sw.WriteLineAsync(ex.Message);
					}
				}
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
			}
			finally
			{
				// Cleared in finally so that a drain that failed still lets the next LogMessage
				// start another one.
				_isWriterBusy = false;  // no longer writing to file
			}
		}

		public void LogMessage(NORTALIALogEntry? logEntry, Exception? logException)
		{
			try
			{
				if (logEntry is not null)
					_logQueue.Enqueue(logEntry);

				if (logException != null)
				{
					try
					{
						var logDetailsJson = LoggerHelper.ToJSON(logException, true);

						var logDetails = new NORTALIALogEntry
						{
							Category = @"Client Logging",

							LogDetails = LoggerHelper.GetDbLog(logException.Message, logDetailsJson, TraceEventType.Error)
						};

						_logQueue.Enqueue(logDetails);
					}
					catch(Exception)
					{}
				}

				lock (_lock)
				{
					// When a drain is already running, no second task starts; the running loop
					// picks up the entry just enqueued.
					if (!_isWriterBusy) // if we are already writing to file, wait for it to complete
					{
						_isWriterBusy = true;
						_currentTask = Task.Run(WriteToFileAsync);
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		public void LogMessageImmediate(NORTALIALogEntry logEntry)
		{
			try
			{
				if (logEntry?.LogDetails == null)
					return;

				lock (_lock)
				{
					if (!Directory.Exists(ExportPath))
						Directory.CreateDirectory(ExportPath);

					using FileStream fileStream = new FileStream(CurrentFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
					using StreamWriter sw = new StreamWriter(fileStream);
					
					// The background drain does not take _lock while writing. Both paths open the
					// file with FileShare.ReadWrite so they can append side by side.
					sw.WriteLine(LoggerHelper.ConvertDBLogToJson(logEntry.LogDetails));
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		string ExportPath
		{
			get
			{
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PelneRex", "Client Logs");
			}
		}

		string CurrentFileName
		{
			get
			{
				var dateTime = DateTime.Now;

				// Local date as yyyyMMdd, so a new file begins at local midnight. A drain that
				// crosses midnight keeps writing to the file it opened.
				var fileName = $"Interaction_{dateTime:yyyyMMdd}.txt";
				return Path.Combine(ExportPath, fileName);
			}
		}

		private void PerformHousekeeping()
		{ 
			try
			{
				// Runs on the first call and then only after more than 24 hours. For example, a
				// run 25 hours after the last one qualifies, and a run 23 hours after does not.
				if (!this._lastHousekeep.HasValue || (DateTime.Now.Subtract(this._lastHousekeep.Value).TotalHours > 24))
				{
					if (Directory.Exists(ExportPath))
					{
						var files = Directory.GetFiles(ExportPath, "Interaction*.txt", SearchOption.TopDirectoryOnly);
						foreach (var file in files)
						{
							// The age is measured from the file's creation time, not its last
							// write.
							if (DateTime.Now.Subtract(File.GetCreationTime(file)).TotalDays > 14)
							{
								try
								{
									File.Delete(file);
								}
								catch (Exception ex)
								{
									Console.WriteLine(ex.Message);
								}
							}
						}
							
						// Set only when the folder exists, so housekeeping is retried on every
						// drain until it does.
						this._lastHousekeep = DateTime.Now;
					}
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
	}
}
