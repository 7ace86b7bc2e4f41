using System.Collections.Concurrent;
using System.Diagnostics;
using Azure.Messaging.EventHubs;
using Azure.Messaging.EventHubs.Processor;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.EventHub;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Codec;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.EventHub;

/// <summary>
/// Event Hubs batch consumer for one Resonance message type, built on
/// <c>EventProcessorClient</c> so checkpoint and partition ownership are
/// delegated to the SDK. Per-partition processing: SDK delivers a per-
/// partition stream; this class wraps an <c>EventBatcher</c> per
/// partition, dispatches batches to the handler, and checkpoints
/// successfully-processed lines via <c>ProcessEventArgs.UpdateCheckpointAsync</c>.
///
/// - <c>args.HasEvent == false</c> is treated as an SDK heartbeat and skipped.
/// - Each event body is unpacked via <see cref="IEnvelopeCodec"/>: a
/// multi-line event is enqueued as N sibling items sharing one
/// <see cref="EventHubEnvelopeAck"/>; the checkpoint fires only when
/// every sibling has reported via <see cref="EventHubEnvelopeAck.MarkLineComplete"/>.
/// - Checkpoint runs in <see cref="EventHubBatchInputConsumer{T}.ProcessBatchAsync"/>,
/// using <c>ProcessEventArgs</c>, on the partition pump's own task.
/// <see cref="TryCheckpointAsync"/> serializes concurrent calls per
/// partition through a semaphore and skips sequence numbers that were
/// already checkpointed, so the SDK may invoke it from any of
/// its worker threads safely.
///
/// One instance per (consumer + Event Hub) registration. Per-partition
/// pumps are started lazily on the first processed event for each
/// partition; on shutdown the consumer stops <c>EventProcessorClient</c>
/// and then waits for every pump's loop to drain.
/// </summary>
public sealed class EventHubBatchInputConsumer<T> : IBatchInputConsumer<T>, IAsyncDisposable
{
/// <summary>
/// Cap on how many batch-level handler failures this consumer logs at
/// Error: at most one per window, with any failures in between counted and
/// reported on the next one. A batch whose handler fails is replayed, so a
/// single misbehaving consumer otherwise emits a full stack trace for every
/// batch and drowns the log.
/// </summary>
internal static readonly TimeSpan HandlerFailureLogInterval = TimeSpan.FromMinutes(1);

public EventHubBatchInputConsumer(
EventProcessorClient processor,
IWireCodec<T> codec,
IEnvelopeCodec envelopeCodec,
string? eventTypeFilter,
ILogger<EventHubBatchInputConsumer<T>> logger,
Func<CancellationToken, Task<EventHubReadiness>>? readinessCheck = null,
TimeSpan? readinessRetryInterval = null,
RetryBackoff? handlerRetryBackoff = null,
TimeProvider? timeProvider = null)
{
Processor = processor;
Codec = codec;
EnvelopeCodec = envelopeCodec;
EventTypeFilter = eventTypeFilter;
Logger = logger;
ReadinessCheck = readinessCheck;
ReadinessRetryInterval = readinessRetryInterval ?? TimeSpan.FromMinutes(1);
HandlerRetryBackoff = handlerRetryBackoff ?? RetryBackoff.Default;
HandlerFailureLog = new FailureLogThrottle(HandlerFailureLogInterval, timeProvider ?? TimeProvider.System);
}

private EventProcessorClient Processor { get; }
private IWireCodec<T> Codec { get; }
private IEnvelopeCodec EnvelopeCodec { get; }
private string? EventTypeFilter { get; }
private ILogger<EventHubBatchInputConsumer<T>> Logger { get; }
private Func<CancellationToken, Task<EventHubReadiness>>? ReadinessCheck { get; }
private TimeSpan ReadinessRetryInterval { get; }
private RetryBackoff HandlerRetryBackoff { get; }
private FailureLogThrottle HandlerFailureLog { get; }

private ConcurrentDictionary<string, Lazy<PartitionPump>> Pumps { get; } = new();
private Func<IReadOnlyList<ParseResult<T>>, CancellationToken, Task>? Handler { get; set; }
private CancellationToken RunToken { get; set; }

/// <summary>
/// Highest sequence number successfully checkpointed per partition.
/// Lets a checkpoint attempt short-circuit when the partition has
/// already been settled past the event being checkpointed (with
/// batch handler so many events share one checkpoint, replays land
/// on the same SequenceNumber several times).
/// </summary>
private ConcurrentDictionary<string, long> CheckpointHighWatermarks { get; } = new();

/// <summary>
/// One semaphore per partition serialises concurrent checkpoint
/// attempts. The SDK can invoke
/// <c>ProcessEventArgs.UpdateCheckpointAsync</c> from any of its
/// worker threads, so an unsynchronised watermark check-then-call
/// could double-checkpoint a sequence number.
/// </summary>
private ConcurrentDictionary<string, SemaphoreSlim> PartitionCheckpointLocks { get; } = new();

public async Task RunAsync(Func<IReadOnlyList<ParseResult<T>>, CancellationToken, Task> handler, CancellationToken cancellationToken)
{
if (!await WaitUntilReadyAsync(cancellationToken))
{
return;
}

Handler = handler;
RunToken = cancellationToken;
Processor.ProcessEventAsync += OnEventAsync;
Processor.ProcessErrorAsync += OnErrorAsync;
try
{
await Processor.StartProcessingAsync(cancellationToken);
try
{
// EventProcessorClient owns ownership-balancing and heartbeats;
// wait for the caller's cancellation token.
await Task.Delay(Timeout.Infinite, cancellationToken);
}
catch (OperationCanceledException)
{
}

// StopProcessingAsync is bounded by the SDK's LoadBalancingUpdateInterval;
// pass CancellationToken.None so a cancelled token does not abort shutdown
// before the SDK has released partition ownership.
await Processor.StopProcessingAsync(CancellationToken.None);

// Close every pump's batcher so its loop drains queued events,
// flushes the final partial batch through ProcessBatchAsync
// (which checkpoints what it processes), and exits. Awaiting the
// loop tasks here makes shutdown wait for the in-flight and final
// batches to complete.
foreach (var pumpLazy in Pumps.Values)
{
// Completing the writer lets each loop flush its last partial batch and finish. Every writer is
// completed before any loop is awaited, so the partitions drain concurrently rather than one after
// another.
pumpLazy.Value.Batcher.Writer.TryComplete();
}
long items = 0, batches = 0;
foreach (var pumpLazy in Pumps.Values)
{
try
{
var summary = await pumpLazy.Value.LoopTask;
items += summary.ItemsProcessed;
batches += summary.BatchesProcessed;
}
catch (OperationCanceledException)
{
// Loop exited on cancellation; nothing more to
// account for here.
}
}

if (Logger.IsEnabled(LogLevel.Information))
{
Logger.LogInformation(
"Consumer [{EventType}] run complete: partitions={Partitions} items={Items} batches={Batches}.",
EventTypeFilter ?? typeof(T).Name, Pumps.Count, items, batches);
}
}
finally
{
// This only has an effect when the try exits early through an exception. The normal path has
// already stopped the processor.
if (Processor.IsRunning)
{
await Processor.StopProcessingAsync(CancellationToken.None);
}
Processor.ProcessEventAsync -= OnEventAsync;
Processor.ProcessErrorAsync -= OnErrorAsync;
}
}

/// <summary>
/// Blocks until the stream is reachable and every consumer group this consumer
/// reads with is provisioned on it, retrying until then. Returns
/// <c>false</c> only when shutdown is requested first, so a per-event consumer
/// waits out an unreachable or not-yet-provisioned stream instead of dying.
/// </summary>
private async Task<bool> WaitUntilReadyAsync(CancellationToken cancellationToken)
{
if (ReadinessCheck is null)
{
return true;
}
try
{
while (true)
{
// Each NotReady result is logged at Error and retried after ReadinessRetryInterval, which defaults
// to one minute. There is no attempt limit.
switch (await ReadinessCheck(cancellationToken))
{
case EventHubReadiness.Ready:
return true;
case EventHubReadiness.NotReady notReady:
Logger.LogError(
new EventHubNotReadyException(notReady),
"Event Hubs consumer [{EventType}] cannot start: {Problem} Checking again in {RetryInterval}.",
EventTypeFilter ?? typeof(T).Name, notReady.Describe(), ReadinessRetryInterval);
break;
default:
throw new UnreachableException("Unhandled EventHubReadiness subtype.");
}
await Task.Delay(ReadinessRetryInterval, cancellationToken);
}
}
catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
{
return false;
}
}

public ValueTask DisposeAsync()
{
// This disposes only the checkpoint semaphores. Pump loops are expected to have ended through
// RunAsync.
foreach (var sem in PartitionCheckpointLocks.Values)
{
sem.Dispose();
}
GC.SuppressFinalize(this);
return ValueTask.CompletedTask;
}

internal async Task OnEventAsync(ProcessEventArgs args)
{
// SDK invokes the handler with HasEvent==false periodically as a
// load-balancing heartbeat; skip it.
if (!args.HasEvent)
{
return;
}
// Defence-in-depth filter: parse steps target only this consumer's
// event type, but events from any type still flow into every pump.
// Skip mismatched events here too so the layer's claim ("the consumer
// processes only its own event type") holds even if the topology
// mistakenly wires the same hub to multiple parse steps.
if (EventTypeFilter is not null)
{
// A missing property or a non-string value is treated as a mismatch, and the event is skipped
// without checkpointing.
if (!args.Data.Properties.TryGetValue("event-type", out object? evtObj) || (evtObj as string) != EventTypeFilter)
{
return;
}
}
IReadOnlyList<byte[]> lines = ExtractLines(args);
if (lines.Count == 0)
{
// Defensive: malformed envelope produced no usable lines.
// Count it as "processed" for checkpoint purposes so the
// partition still advances past it.
await TryCheckpointAsync(args);
return;
}
// All lines of one event share this ack, constructed with the line count. The event is
// checkpointed only after that many MarkLineComplete calls.
EventHubEnvelopeAck envelope = new(args, lines.Count);
PartitionPump pump = GetOrStartPump(args.Partition.PartitionId);
foreach (var line in lines)
{
try
{
// Backpressure: blocks the SDK's dispatcher until the
// partition's loop catches up. Checkpointing happens on
// the pump's own task (ProcessBatchAsync), not here.
await pump.Batcher.Writer.WriteAsync(new(line, envelope), args.CancellationToken);
}
catch (OperationCanceledException) when (args.CancellationToken.IsCancellationRequested)
{
return;
}
}
}

private PartitionPump GetOrStartPump(string partitionId) =>
Pumps.GetOrAdd(partitionId, _ => new(() => StartPump(partitionId, Handler!, RunToken))).Value;

private PartitionPump StartPump(string partitionId, Func<IReadOnlyList<ParseResult<T>>, CancellationToken, Task> handler, CancellationToken cancellationToken)
{
PartitionPump? pump = null;
// The pump must exist before its batch callback can refer to it. The callback runs only once the
// loop delivers a batch, after the assignment has completed.
pump = new(batch => ProcessBatchAsync(partitionId, pump!, batch, handler), cancellationToken);
return pump;
}

private IReadOnlyList<byte[]> ExtractLines(ProcessEventArgs args)
{
// Mixed-version coexistence: if the framework version attribute is
// absent, treat the body as a bare wire-codec line. This lets a
// consumer read events published by an older framework version
// that does not tag bodies with the envelope attribute.
var hasVersionAttr = args.Data.Properties.TryGetValue(EnvelopeCodec.EnvelopeAttributeName, out var attrObj)
&& attrObj is string attr
&& attr == EnvelopeCodec.EnvelopeAttributeValue;
if (!hasVersionAttr)
{
// The body is copied as a single line. An event without the attribute, or with a different
// attribute value, always yields exactly one line.
return [args.Data.Body.ToArray()];
}
switch (EnvelopeCodec.Unpack(args.Data.Body.ToArray()))
{
case EnvelopeUnpackResult.Lines { Items.Count: > 0 } lines:
if (Logger.IsEnabled(LogLevel.Information) && lines.Items.Count > 1)
{
Logger.LogInformation(
"Unpacked envelope: lines={Lines} partition={Partition} offset={Offset}",
lines.Items.Count, args.Partition.PartitionId, args.Data.OffsetString);
}
return lines.Items;
// An envelope that unpacks to zero lines falls through to this case and returns an empty list, so
// OnEventAsync checkpoints past it.
case EnvelopeUnpackResult.Lines:
return [];
case EnvelopeUnpackResult.Malformed malformed:
// Malformed events are checkpointed past (empty-lines early-return
// path in OnEventAsync) so the partition still advances.
Logger.LogError(
malformed.Cause,
"Malformed envelope on partition {Partition} offset {Offset}: {Reason} (will be checkpointed).",
args.Partition.PartitionId, args.Data.OffsetString, malformed.Reason);
return [];
default:
throw new UnreachableException("Unhandled EnvelopeUnpackResult subtype.");
}
}

private void LogHandlerFailure(Exception ex, string partitionId, int count, int attempt, TimeSpan delay)
{
switch (HandlerFailureLog.Next())
{
case FailureLogDecision.Log { SuppressedSinceLast: var suppressed }:
Logger.LogError(ex,
"Event Hubs consumer [{EventType}] partition {Partition}: handling a batch of {Count} event(s) failed on attempt {Attempt}; retrying in {Delay}. The batch is not checkpointed until it succeeds. {Suppressed} further failure(s) on this consumer since the previous entry were not logged; it logs at most one per {Interval}.",
EventTypeFilter ?? typeof(T).Name,
partitionId, count, attempt, delay, suppressed, HandlerFailureLogInterval);
break;
case FailureLogDecision.Suppress:
break;
default:
throw new UnreachableException("Unhandled FailureLogDecision subtype.");
}
}

private Task OnErrorAsync(ProcessErrorEventArgs args)
{
// OperationCanceledException during shutdown is benign; the SDK
// surfaces it through the error handler rather than propagating
// from StopProcessingAsync.
if (args.Exception is OperationCanceledException && RunToken.IsCancellationRequested)
{
return Task.CompletedTask;
}
Logger.LogError(
args.Exception,
"EventProcessorClient error on partition {Partition} during {Operation}.",
args.PartitionId, args.Operation);
return Task.CompletedTask;
}

private async Task ProcessBatchAsync(string partitionId, PartitionPump pump, List<EnvelopeLine> batch, Func<IReadOnlyList<ParseResult<T>>, CancellationToken, Task> handler)
{
if (batch.Count == 0)
{
return;
}
List<ParseResult<T>> parsed = new(batch.Count);
foreach (var line in batch)
{
// Every line is parsed, including undecodable ones. The ParseResult carries the failure to the
// handler, so batch count and checkpoint accounting stay aligned with the lines received.
parsed.Add(Codec.TryParse(line.Body));
}

var handlerSw = Stopwatch.StartNew();
// This does not return until the handler succeeds or RunToken is cancelled. The checkpoint code
// below therefore runs only after the whole batch has been handled, and a failing batch holds its
// partition at the last checkpoint.
await HandlerRetry.HandleUntilDoneAsync<T>(
parsed,
handler,
HandlerRetryBackoff,
(ex, attempt, delay) => LogHandlerFailure(ex, partitionId, parsed.Count, attempt, delay),
RunToken);
handlerSw.Stop();

// Checkpoint the highest completed event per partition once every
// sibling line of its envelope has been handled.
var checkpointSw = Stopwatch.StartNew();
// Lines in one batch can belong to many envelopes. Only the envelope whose last sibling completes
// here contributes. Only the highest sequence number per partition is kept, so with, for example,
// sequences 7, 9 and 8 completing, one checkpoint at 9 is issued instead of three.
Dictionary<string, ProcessEventArgs> latestByPartition = new();
foreach (var line in batch)
{
// MarkLineComplete returns true only for the call that finishes the envelope. A three-line event
// therefore yields one candidate, on its third line, even when the lines span two batches.
if (line.Envelope.MarkLineComplete())
{
ProcessEventArgs eventArgs = line.Envelope.Args;
string eventPartition = eventArgs.Partition.PartitionId;
if (!latestByPartition.TryGetValue(eventPartition, out var latest) || eventArgs.Data.SequenceNumber > latest.Data.SequenceNumber)
{
latestByPartition[eventPartition] = eventArgs;
}
}
}
foreach (var (_, eventArgs) in latestByPartition)
{
await TryCheckpointAsync(eventArgs);
}
checkpointSw.Stop();

pump.ConsumedEvents += batch.Count;
pump.ProcessedBatches++;
pump.HandlerMsTotal += handlerSw.Elapsed.TotalMilliseconds;
pump.CheckpointMsTotal += checkpointSw.Elapsed.TotalMilliseconds;
// A throughput entry is written each time at least 1000 more events have been consumed on this
// partition since the previous entry. ProcessedBatches is at least one here, so the averages never
// divide by zero.
if (pump.ConsumedEvents - pump.LastThroughputLogAtEvents >= 1000 && Logger.IsEnabled(LogLevel.Information))
{
Logger.LogInformation(
"Consume throughput [{EventType}] partition {Partition}: {Events} events over {Batches} batches; avg batch={AvgBatch:F1} events, handler avg {HandlerAvg:F1}ms, checkpoint avg {CheckpointAvg:F1}ms.",
EventTypeFilter ?? typeof(T).Name,
partitionId,
pump.ConsumedEvents,
pump.ProcessedBatches,
(double)pump.ConsumedEvents / pump.ProcessedBatches,
pump.HandlerMsTotal / pump.ProcessedBatches,
pump.CheckpointMsTotal / pump.ProcessedBatches);
pump.LastThroughputLogAtEvents = pump.ConsumedEvents;
}
}

/// <summary>
/// Serialises checkpoints per partition and advances only forward. A failed UpdateCheckpointAsync
/// is logged and swallowed, and the watermark is left unchanged, so a later event (or a replay of
/// this one) can checkpoint again. It is awaited on CancellationToken.None so a cancelled run still
/// records progress made during the final drain.
/// </summary>
internal async Task TryCheckpointAsync(ProcessEventArgs args)
{
string pid = args.Partition.PartitionId;
long seq = args.Data.SequenceNumber;
SemaphoreSlim sem = PartitionCheckpointLocks.GetOrAdd(pid, _ => new SemaphoreSlim(1, 1));
await sem.WaitAsync();
try
{
// A partition with no entry compares against long.MinValue, so its first checkpoint always
// proceeds. An equal or lower sequence number returns without calling the SDK. This is what makes
// replays that reach the same SequenceNumber several times cheap.
if (seq <= CheckpointHighWatermarks.GetValueOrDefault(pid, long.MinValue))
{
return;
}
await args.UpdateCheckpointAsync(CancellationToken.None);
// The watermark is written only after the SDK call succeeds, so a failed call never marks a
// sequence number as settled.
CheckpointHighWatermarks[pid] = seq;
}
catch (Exception e)
{
if (Logger.IsEnabled(LogLevel.Information))
{
Logger.LogInformation(e, "Checkpoint failed on partition {Partition}: settle durable, replay will be a no-op.", pid);
}
}
finally
{
sem.Release();
}
}

internal sealed record EnvelopeLine(
byte[] Body,
EventHubEnvelopeAck Envelope);

/// <summary>
/// Per-partition pump: a dedicated <see cref="EventBatcher{T}"/> producing
/// batches that this partition's loop dispatches via
/// <see cref="EventHubBatchInputConsumer{T}.ProcessBatchAsync"/>. Pumps for
/// different partitions run concurrently, so a slow handler or checkpoint
/// on one partition does not stall the others.
///
/// Counters are mutated only from the pump's loop task
/// (<see cref="EventHubBatchInputConsumer{T}.ProcessBatchAsync"/>); the
/// throughput log emitted there is scoped per partition.
/// </summary>
private sealed class PartitionPump
{
/// <summary>
/// A batch holds at most 10,000 lines, which also bounds the size of the parsed list handed to the
/// handler.
/// </summary>
public EventBatcher<EventHubBatchInputConsumer<T>.EnvelopeLine> Batcher { get; } = new(maxEventsPerBatch: 10_000);

public PartitionPump(Func<List<EventHubBatchInputConsumer<T>.EnvelopeLine>, Task> processBatch, CancellationToken cancellationToken)
{
LoopTask = Task.Run(() => Batcher.RunAsync(processBatch, cancellationToken), cancellationToken);
}

public Task<BatcherRunSummary> LoopTask { get; }

// Set by the pump's loop task inside ProcessBatchAsync; never read or
// written from any other thread.
public long ConsumedEvents { get; set; }
public long ProcessedBatches { get; set; }
public double HandlerMsTotal { get; set; }
public double CheckpointMsTotal { get; set; }
public long LastThroughputLogAtEvents { get; set; }
}
}

/// <summary>A consumer's stream is unreachable or a consumer group it reads with is not provisioned on it.</summary>
internal sealed class EventHubNotReadyException(EventHubReadiness.NotReady readiness) : Exception
{
public EventHubReadiness.NotReady Readiness { get; } = readiness;
}
