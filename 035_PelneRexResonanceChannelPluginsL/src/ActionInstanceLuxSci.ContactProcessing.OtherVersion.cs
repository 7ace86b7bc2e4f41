/*
 * Runs the contact stage of a LuxSci channel execution: it reports invalid contacts, chooses an
 * offer content id, re-reads an offer data sampler after a read failure, groups merge rows from
 * _mergeChannel into batches for SaveMergeContactData, and drains _sendConcurrentQueue into
 * parallel ExecuteSend tasks. ProcessContacts and SendContacts share _sendConcurrentQueue and two
 * semaphores: the producer waits while the queue holds more than SendThreshold items, and the
 * sender releases _sendSpaceAvailable after each dequeue. SendContacts ends when it dequeues an
 * item with IsCompleted set. For runs that are neither test nor operational, the last batch number
 * and the in-flight batch numbers are kept in the cache, so a rerun skips batches already sent and
 * resends the ones that were in flight.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using LuxSciAPI;
using Newtonsoft.Json;
using PelneRex.Plugins;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.Cache;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci;

public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
{
	/// <summary>
	/// Writes the invalid-contact report to the activity log and then empties the caller's list, so
	/// the same entries are not reported twice. When the report is empty, the list is left as it
	/// is, which also covers contacts whose Name matches none of the four categories.
	/// </summary>
	private void LogInvalidContacts(ChannelLuxSci channel, List<ContactTarget> invalidContacts)
	{
		var log = GetInvalidContactLog(invalidContacts);

		if (log.Length > 0)
		{
			// If tracing is enabled, and the length of our invalid emails is greater than 5000, then trunc and send a trace entry for full log
			if (channel.TraceEnabled && log.Length > 5000)
			{
				// The range takes the first 5000 characters; the full text goes only to the
				// verbose trace below.
				base.LogCurrentActivity(log.ToString()[..5000] + "... see logs for complete details");
				// Log the full contents out to trace
				PluginLoggerHelper.TraceVerboseInformation(channel, $"Complete list of invalid contacts and senders for ChannelExecutionID: {ChannelExecutionID} - {log}");
			}
			else
			{
				base.LogCurrentActivity(log.ToString());
			}
			invalidContacts.Clear();
		}
	}

	/// <summary>
	/// Groups contacts by Name into four categories, compared case-insensitively. Each group gets a
	/// heading with its count and then one entry per line, with no line break after the group's
	/// last entry. An empty list returns an empty builder, which LogInvalidContacts treats as
	/// nothing to log. Any exception is logged and its message is appended to whatever text was
	/// already built.
	/// </summary>
	public static StringBuilder GetInvalidContactLog(List<ContactTarget> invalidContacts)
	{
		var logMessage = new StringBuilder(512);
		try
		{
			if (invalidContacts.Count == 0)
			{
				return logMessage;
			}

			// The Where query is lazy, so Any, Count, the foreach and the Last call on each item
			// each run the filter over the list again.
			var invalidRecipientContacts = invalidContacts.Where(rec => rec.Name.Equals("Contact", StringComparison.InvariantCultureIgnoreCase));
			if (invalidRecipientContacts.Any())
			{
				logMessage.AppendLine($"Encountered {invalidRecipientContacts.Count()} invalid recipient email address(es). These will not be included for sending.");
				foreach (var item in invalidRecipientContacts)
				{
					if (invalidRecipientContacts.Last().Equals(item))
					{
						logMessage.Append(item.ToString());
					}
					else
					{
						logMessage.AppendLine(item.ToString());
					}
				}
			}

			var invalidSenderContacts = invalidContacts.Where(rec => rec.Name.Equals("Sender", StringComparison.InvariantCultureIgnoreCase));
			if (invalidSenderContacts.Any())
			{
				logMessage.AppendLine($"Encountered {invalidSenderContacts.Count()} invalid sender address(es). These will not be included for sending.");
				foreach (var item in invalidSenderContacts)
				{
					if (invalidSenderContacts.Last().Equals(item))
					{
						logMessage.Append(item.ToString());
					}
					else
					{
						logMessage.AppendLine(item.ToString());
					}
				}
			}

			var invalidSeedRecipientContacts = invalidContacts.Where(rec => rec.Name.Equals("Seed Contact", StringComparison.InvariantCultureIgnoreCase));
			if (invalidSeedRecipientContacts.Any())
			{
				logMessage.AppendLine($"Encountered {invalidSeedRecipientContacts.Count()} invalid seed recipient email address(es). These will not be included for sending.");
				foreach (var item in invalidSeedRecipientContacts)
				{
					if (invalidSeedRecipientContacts.Last().Equals(item))
					{
						logMessage.Append(item.ToString());
					}
					else
					{
						logMessage.AppendLine(item.ToString());
					}
				}
			}

			var invalidSeedSenderContacts = invalidContacts.Where(rec => rec.Name.Equals("Seed Sender", StringComparison.InvariantCultureIgnoreCase));
			if (invalidSeedSenderContacts.Any())
			{
				logMessage.AppendLine($"Encountered {invalidSeedSenderContacts.Count()} invalid seed sender address(es). These will not be included for sending.");
				foreach (var item in invalidSeedSenderContacts)
				{
					if (invalidSeedSenderContacts.Last().Equals(item))
					{
						logMessage.Append(item.ToString());
					}
					else
					{
						logMessage.AppendLine(item.ToString());
					}
				}
			}

			return logMessage;
		}
		catch (Exception ex)
		{
			LoggerHelper.HandleException(ex, "Business Error");
			logMessage.Append("An error was encountered while building the invalid recipient/sender address logs. ").AppendLine(ex.Message);
			return logMessage;
		}
	}

	/// <summary>
	/// Example: for an ops execution, current is returned as given, even when it is null. If
	/// current is "A" and expected is "B", the result is "B" when hasStableExpectedName is true and
	/// "A" when it is false. An empty current always gives expected. The ordinal comparison treats
	/// "a" and "A" as different.
	/// </summary>
	public static string? DeriveOfferContentId(
		string? current,
		string expected,
		bool isOpsExecution,
		bool hasStableExpectedName)
	{
		if (isOpsExecution)
		{
			return current;
		}
		if (string.IsNullOrEmpty(current))
		{
			return expected;
		}
		if (hasStableExpectedName && !string.Equals(current, expected, StringComparison.Ordinal))
		{
			return expected;
		}
		return current;
	}

	#region caching

	/// <summary>
	/// Includes both the client ID and ChannelExecutionID, so cached merge data is scoped to a
	/// single client and execution.
	/// </summary>
	private string CacheKey => $"LuxSci_MailMerge_{ProcessInstance.ConnectionStrings.ClientID}_{ChannelExecutionID}";

	/// <summary>
	/// Holds the JSON list of in-flight batch numbers. SendContacts reads it at startup and
	/// RemoveInflight rewrites it after each removal.
	/// </summary>
	private string CacheKeyInflight => $"LuxSci_Inflight_{ProcessInstance.ConnectionStrings.ClientID}_{ChannelExecutionID}";

	#endregion caching

	#region Read source

	/// <summary>
	/// Returns the next row. If the read throws, the reader is closed and reopened ordered by
	/// RPContactID, then already-read rows are skipped to resume where it stopped. A null return
	/// means the reopened result ran out before that point. If no reopen succeeds, or cancellation
	/// stops the retries, the original exception is rethrown.
	/// </summary>
	private static List<OfferDataSamplerAttribute>? ReadNextRow(ActionInstanceLuxSci action, ref OfferDataSampler offerSampler, int lastRowCount, int maxRetry, OfferDataSamplerAttribute rpContactId, CancellationToken cancellationToken)
	{
		List<OfferDataSamplerAttribute>? row = null;
		var actualRowNumber = lastRowCount + 1;

		try
		{
			row = offerSampler.ReadNextRow();

			return row;
		}
		catch (Exception ex)
		{
			LoggerHelper.HandleException(ex, "Business Error");
			action.LogCurrentActivity($"Last RPContactID {rpContactId.Value}", isMuteUIService: true);
			action.LogCurrentActivity($"Error reading from offer data sampler at row {actualRowNumber}. {ex.Message}", isMuteUIService: true);

			// Each delay the strategy yields is one retry attempt, and the loop ends when the
			// sequence ends. Thread.Sleep blocks the calling thread for that delay.
			var backoffStrategy = RetryBackOffStrategy.DecorrelatedJitterBackOff(TimeSpan.FromSeconds(1), maxRetry);
			var read = false;
			var active = 0;

			foreach (var next in backoffStrategy)
			{
				try
				{
					if (cancellationToken.IsCancellationRequested)
					{
						break;
					}

					active++;
					action.LogCurrentActivity($"Attempting to read the offer sampler {active}/{maxRetry}", isMuteUIService: true);

					// Refresh the query before retrying.
					offerSampler.CloseReader();
					Thread.Sleep((int)next.TotalMilliseconds);
					offerSampler.OrderByRPContactID = true;
					// A false OpenReader is logged and the loop moves on to the next delay. An
					// exception from an attempt is logged and also does not stop the loop.
					if (!offerSampler.OpenReader())
					{
						action.LogCurrentActivity($"Attempt to read the offer data sampler results into empty contact list", isMuteUIService: true);
					}
					else
					{
						read = true;

						break;
					}
				}
				catch (Exception iex)
				{
					action.LogCurrentActivity(iex.Message);
				}
			}

			if (read)
			{
				action.LogCurrentActivity($"Attempt to read the offer data sampler successful. Resuming at row {actualRowNumber}", isMuteUIService: true);
				row = offerSampler.ReadNextRow();

				// Skips lastRowCount rows. With lastRowCount 3, rows 1 to 3 are counted and read
				// past, the counter reaches 4 on row 4, and row 4 (actualRowNumber) is returned.
				var rowCounter = 0;
				while (row != null)
				{

					rowCounter++;
					if (rowCounter > lastRowCount)
					{
						break;
					}
					row = offerSampler.ReadNextRow();
				}

				// Looks up the resumed row's RPContactID value by the action's column name, for
				// the log only.
				var rpContantIddata = row?.FirstOrDefault(rec => string.Equals(rec.DatabaseColumnName, action.RPContactID.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase));

				action.LogCurrentActivity($"Resuming at RPContactID {rpContantIddata?.Value}", isMuteUIService: true);

				return row;
			}
			else
			{
				action.LogCurrentActivity($"Attempt to read the offer data sampler has failed", isMuteUIService: true);
				throw;
			}
		}
	}

	#endregion Read source

	#region process mail merge

	/// <summary>
	/// Consumes merge args until _mergeChannel is completed, collecting valid rows and handing
	/// snapshots to SaveMergeContactData on background tasks. Each handoff is counted in
	/// _processTaskCount. After the channel ends, the remaining rows are flushed and a completion
	/// marker is saved. On cancellation it returns early, so pending rows are dropped and no marker
	/// is saved.
	/// </summary>
	private async Task<MailMergeWriteResult> ProcessContacts(MailMergeParameters parameters, CancellationToken cancellationToken)
	{
		var readList = new List<MailMergeWriteArgs>();

		try
		{
			var channel = parameters.Channel;
			var result = new MailMergeWriteResult();

			var processedCount = 0;
			var isCancelled = false;

			var errorCount = 0;
			var batchSize = GetCacheBatchSize(parameters.MaxSendBatchSize);
			var readTaskCount = 0;

			if (ClientDetails.ThreadClientID == Guid.Empty)
			{
				ClientDetails.ThreadClientID = parameters.CurrentClientId;
			}

			parameters.UpdateLog?.Report($"Generating batch record using batch size {batchSize}");
			// The channel is read with CancellationToken.None, so cancellation is only noticed
			// when the next item arrives.
			await foreach (var nextArgs in _mergeChannel!.Reader.ReadAllAsync(CancellationToken.None))
			{
				if (cancellationToken.IsCancellationRequested)
				{
					isCancelled = true;
					break;
				}

				var saveContent = false;
				try
				{
					// The flag is taken from the item and cleared on it, so rows kept in readList
					// carry SaveContent false and the flag only triggers a flush.
					saveContent = nextArgs.SaveContent;
					nextArgs.SaveContent = false;

					// Prevent overloading the send queue
					while (_sendConcurrentQueue!.Count > parameters.Channel.SendThreshold &&
						   !cancellationToken.IsCancellationRequested)
					{
						// Back-pressure: the wait times out every 2 seconds and the queue count is
						// checked again, so a missed release only delays the loop. Invalid rows
						// also wait here.
						await _sendSpaceAvailable!.WaitAsync(TimeSpan.FromSeconds(2));
					}

					if (nextArgs.IsRowValid)
					{
						readList.Add(nextArgs);

						processedCount += 1;
						readTaskCount = nextArgs.ReadTaskCount;
					}

					// A SaveContent request with no pending rows does not start a handoff.
					var isWriteContent = readList.Count > 0 && saveContent;
					if (readList.Count >= channel.MaxMailMergeBatchSize || isWriteContent)
					{
						_ = Interlocked.Increment(ref _processTaskCount);
						// The array is a snapshot, because readList is cleared right after and the
						// task runs later.
						var mergeContacts = readList.ToArray();
						_ = Task.Run(() =>
						{
							// Dispose of mergeContacts immediately after queuing to get garbage collected.
							SaveMergeContactData(mergeContacts, batchSize);
						}, cancellationToken);

						readList.Clear();

						parameters.UpdateLog?.Report($"Waiting merge contact data to complete. {_processTaskCount}/{readTaskCount}");
					}
				}
				catch (Exception ex)
				{
					// A failing item is counted and recorded, and the loop goes on to the next
					// item.
					result.TotalErrors += 1;
					result.LastErrorMessage = ex.Message;
				}
			}

			if (errorCount > 0)
			{
				parameters.UpdateLog?.Report($"Errors encountered while processing merge contact data. {errorCount}");
			}

			if (isCancelled)
			{
				parameters.UpdateLog?.Report("Merge contact data cancelled");

				return result;
			}

			Interlocked.Increment(ref _processTaskCount);
			var lastMergeContacts = readList.ToArray();
			_ = Task.Run(() =>
			{
				// Dispose of mergeContacts immediately after queuing to get garbage collected.
				SaveMergeContactData(lastMergeContacts, batchSize);
			}, cancellationToken);

			readList.Clear();

			// The completion marker is saved on this thread, using MaxSendBatchSize rather than
			// the cache batch size.
			SaveMergeContactData(new MailMergeWriteArgs { IsRowValid = false, SaveContent = true, IsCompleted = true }, parameters.MaxSendBatchSize);
			parameters.UpdateLog?.Report($"Merge contact data completed: {_processTaskCount} Error: {_processTaskCountError}");


			if (_processTaskCount == 0)
			{
				throw PelneRex.Plugins.Exceptions.LuxSciPelneRexException.WithMessage("No mail merge generated");
			}

			result.ProcessedCount = processedCount;

			return result;

		}
		catch (Exception ex)
		{
			LoggerHelper.HandleException(ex, "Business Error");
			throw;
		}
		finally
		{
			readList?.Clear();
		}
	}

	#endregion process mail merge

	#region send

	/// <summary>
	/// Sends queued batches in groups of up to maxDegreeOfParallelism tasks, until a completion
	/// item arrives, cancellation is requested, or 24 hours pass. Reaching the deadline exits the
	/// loop and still produces the completed summary. Exceptions, including the one thrown for
	/// _isCancelSend, are caught and returned in result.Exception instead of propagating.
	/// </summary>
	private async Task<SendMailMergeResult> SendContacts(MailMergeParameters parameters, CancellationToken cancellationToken)
	{
		Stopwatch? stopWatch = null;
		var result = new SendMailMergeResult();



		try
		{
			var timeout = DateTime.Now.AddHours(24);
			var isCompleted = false;
			var isCancelled = false;

			var emailId = $"{ChannelExecutionID}_{OfferTemplateInstanceID}_{parameters.Channel.ID:N}";
			var sendTaskList = new List<Task>();

			if (ClientDetails.ThreadClientID == Guid.Empty)
			{
				ClientDetails.ThreadClientID = parameters.CurrentClientId;
			}

			// Both settings are raised to at least 1, so a zero or negative value still allows one
			// request and one task.
			var requestCount = Math.Max(1, Shared.AppSettingsConfig.Plugins.LuxSci.MaxConcurrentApiRequestsPerAccount);
			var maxDegreeOfParallelism = Math.Max(1, Shared.AppSettingsConfig.Plugins.LuxSci.MaxDegreeOfParallelism);
			parameters.UpdateLog?.Report($"Max concurrent API requests per account:{requestCount}, max degree of parallelism:{maxDegreeOfParallelism}");

			// Reset the retry observability counters for this phase.
			Interlocked.Exchange(ref _sendRetryLogEntries, 0);
			Interlocked.Exchange(ref _sendRetryAttempts, 0);
			Interlocked.Exchange(ref _sendRetriedCalls, 0);
			Volatile.Write(ref _lastSendRetryReason, null);
			ReportSendRetryPolicy(parameters);

			// Stopwatch for estimation (not very accurate, but for estimation it is sufficient.)
			stopWatch = new Stopwatch();
			stopWatch.Start();

			parameters.UpdateLog?.Report($"Pelnerex processing complete, handed over to [{parameters.Channel.ChannelLabel}]");
			var lastBatchNumber = 0;
			// Retrieve last sent batch number from the cache
			var isTestAndOpsDisabled = !parameters.IsTest && !parameters.IsOperationalActivity;
			if (isTestAndOpsDisabled)
			{
				if (GetCacheLastBatchNumber(out lastBatchNumber))
				{
					parameters.UpdateLog?.Report($"Last batch number: {lastBatchNumber}");
				}

				// In-flight numbers are restored from the cache only when the in-memory set is
				// empty and the key exists. Otherwise the entry is set to an empty list for 365
				// days.
				if (_inflightBatchNumbers.Count == 0 && Shared.AppSettingsConfig.InternalCacheService.TryGetValue(CacheKeyInflight, out string strInflightBatchNumbers, true))
				{
					var batchNumber = JsonConvert.DeserializeObject<List<int>>(strInflightBatchNumbers);
					foreach (var number in batchNumber!)
					{
						_ = _inflightBatchNumbers.TryAdd(number, number);
					}

					parameters.UpdateLog?.Report("Recovered batch number that are in flight [" + string.Join(',', batchNumber) + "]");
				}
				else
				{
					Shared.AppSettingsConfig.InternalCacheService.SetValue(CacheKeyInflight, "[]", new CacheSetArguments()
					{
						Ttl = TimeSpan.FromDays(365),
					});
				}
			}

			int success = 0, error = 0;
			while (!isCompleted && DateTime.Now < timeout)
			{
				if (cancellationToken.IsCancellationRequested)
				{
					if (isTestAndOpsDisabled)
					{
						parameters.UpdateLog?.Report("Attempt to cancel sending email operation. In flight batch numbers: [" + string.Join(',', _inflightBatchNumbers.Keys) + "]");
					}
					isCancelled = true;
					break;
				}

				if (await _sendItemAvailable!.WaitAsync(TimeSpan.FromSeconds(1)))
				{
					if (_sendConcurrentQueue!.TryDequeue(out var nextArgs))
					{
						// Only one space permit is released, and only when none is available, so
						// the semaphore acts as a wake-up signal for ProcessContacts.
						if (_sendSpaceAvailable!.CurrentCount == 0)
						{
							_sendSpaceAvailable?.Release();
						}

						try
						{
							if (nextArgs.IsCompleted)
							{
								isCompleted = true;
							}
							else
							{
								// Example: with lastBatchNumber 7 and in-flight {6, 7}, batch 5 is
								// skipped, 6 and 7 are removed from the in-flight set and resent,
								// and 8 is sent. The continue also skips the group flush below for
								// that item.
								var hasInflight = _inflightBatchNumbers.ContainsKey(nextArgs.BatchNumber);
								if (hasInflight)
								{
									RemoveInflight(nextArgs.BatchNumber);
								}

								if (!hasInflight && nextArgs.BatchNumber <= lastBatchNumber)
								{
									parameters.UpdateLog?.Report($"Batch number [{nextArgs.BatchNumber}]:[{nextArgs.ContactData?.GetRPContactIDsRangeLog()}] skipped");

									continue;
								}

								result.BatchCount += 1;
								if (isTestAndOpsDisabled)
								{
									// The batch is marked in flight and recorded as the last batch
									// before it is sent, so an interrupted send is retried on a
									// rerun.
									AddInflightNumber(nextArgs.BatchNumber);
									SetLastBatchNumber(nextArgs.BatchNumber, parameters.Channel.MaxSendBatchSize, TemplateId);

									parameters.UpdateLog?.Report($"Sending batch number [{nextArgs.BatchNumber}]:[{nextArgs.ContactData?.GetRPContactIDsRangeLog()}]");
								}

								var nextSendArgs = nextArgs;
								var sendTask = Task.Run(() =>
								  {
									  return ExecuteSend(parameters.Channel, TemplateId, emailId, previewOnly: true, [nextSendArgs], parameters.EmailOfferEmailTemplate, isTestAndOpsDisabled, requestCount, cancellationToken);
								  }, cancellationToken);

								sendTaskList.Add(sendTask);
							}

							// The completion item also triggers this flush, so every started task
							// is awaited before the loop breaks.
							if (sendTaskList.Count >= maxDegreeOfParallelism || isCompleted)
							{
								try
								{
									await Task.WhenAll(sendTaskList);
								}
								finally
								{
									// Only tasks that completed successfully are tallied. A
									// faulted task makes WhenAll throw, and the catch below counts
									// it as one error.
									foreach (Task<SendRequest> task in sendTaskList.Where(t => t.IsCompletedSuccessfully))
									{
										var taskCompleted = await task;
										result.ContactSent += taskCompleted.RecipientCounter;
										success += taskCompleted.SuccessCount;
										error += taskCompleted.ErrorCount;
										if (taskCompleted.Logs.Count > 0)
										{
											// The cap is checked before adding a task's logs. With
											// 4 messages stored and a task that has 3 logs, the
											// list grows to 7.
											if (result.SendTaskErrorLogMessages.Count < 5)
											{
												foreach(var log in taskCompleted.Logs)
												{
													result.SendTaskErrorLogMessages.Add(log);
												}
											}
											parameters.UpdateLog?.Report(string.Join(Environment.NewLine, taskCompleted.Logs));
										}
									}
									sendTaskList.Clear();
								}
							}
						}
						catch (Exception ex)
						{
							result.TotalErrors += 1;
							result.LastErrorMessage = ex.Message;
							// A cache outage is rethrown. The outer catch then stores it in
							// result.Exception, which ends sending.
							if (ex.InnerException is CacheNotAvailableException)
							{
								LoggerHelper.HandleException(ex, "Business Error");
								throw;
							}
						}

						if (isCompleted)
						{
							// Items left behind the completion item are discarded.
							_sendConcurrentQueue.Clear();

							break;
						}
					}
				}
			}

			if (result.TotalErrors > 0)
			{
				parameters.UpdateLog?.Report($"Errors were encountered while sending emails: {result.TotalErrors}. {result.LastErrorMessage}");
			}

			if (_isCancelSend)
			{
				throw PelneRex.Plugins.Exceptions.LuxSciPelneRexException.WithMessage(_cancelSendMessage!);
			}

			if (isCancelled)
			{
				var msg = $"Email sending has been cancelled. {result.ContactSent} recipient(s) across {result.BatchCount} batche(s)";
				if (isTestAndOpsDisabled)
				{
					msg += ". In flight batch numbers: [" + string.Join(',', _inflightBatchNumbers.Keys.ToList()) + "]";
				}
				parameters.UpdateLog?.Report(msg);

				return result;
			}

			var completedMessage = new StringBuilder($"Email sending completed. {result.ContactSent} recipient(s) across {result.BatchCount} batche(s).");
			completedMessage.Append($"Total batches sent:- #Success={success}");

			if (error > 0)
			{
				completedMessage.Append($", #Failed={error}");
				if (!string.IsNullOrWhiteSpace(result.LastErrorMessage))
				{
					completedMessage.AppendLine();
					completedMessage.Append($", Last Error Message='{result.LastErrorMessage}'");
				}
			}

			// Flush LuxSci retry observability: total retries in this phase and the last
			// retry reason recorded (kept short for the Process Debug box).
			var retrySummary = RetryableHttpClient.FormatRetrySummary(
				"LuxSci",
				Volatile.Read(ref _sendRetriedCalls),
				Volatile.Read(ref _sendRetryAttempts),
				Convert.ToInt32(parameters.Channel.ApiCallMaxRetry),
				Volatile.Read(ref _lastSendRetryReason));

			if (!string.IsNullOrEmpty(retrySummary))
			{
				completedMessage.AppendLine();
				completedMessage.Append($"Retries:- {retrySummary}");
			}
			parameters.UpdateLog?.Report(completedMessage.ToString());
		}
		catch (Exception ex)
		{
			LoggerHelper.HandleException(ex, "Business Error");
			result.Exception = ex;
		}
		finally
		{
			if (stopWatch != null)
			{
				stopWatch.Stop();
				var ts = stopWatch.Elapsed;
				// Days are printed first. For example, 1 day, 2 hours, 3 minutes and 4 seconds
				// prints as "1:02:03:04".
				var currentTime = string.Format("{3:d}:{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Days);
				parameters.UpdateLog?.Report($"[{parameters.Channel.ChannelLabel}] processing complete (sending emails): duration {currentTime}");
			}
		}

		return result;
	}

	/// <summary>
	/// Removes a batch from the in-flight set and writes the whole remaining set back to the cache
	/// as a JSON list with a 365-day lifetime. Any failure is logged and rethrown. In SendContacts
	/// it is counted in TotalErrors.
	/// </summary>
	private void RemoveInflight(int batchNumber)
	{
		try
		{
			// Because of  timeout and cancellation, we need to lock for thread safety.
			lock (_inFlightLock)
			{
				_ = _inflightBatchNumbers.TryRemove(batchNumber, out _);

				var inflights = JsonConvert.SerializeObject(_inflightBatchNumbers.Keys.ToList());
				Shared.AppSettingsConfig.InternalCacheService.SetValue(CacheKeyInflight, inflights, true, TimeSpan.FromDays(365));
			}
		}
		catch (Exception ex)
		{
			LoggerHelper.HandleException(ex, "Business Error");
			throw;
		}
	}
	#endregion send
}
