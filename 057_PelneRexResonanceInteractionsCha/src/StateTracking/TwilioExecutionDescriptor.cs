namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

/// <summary>
/// Captures the subset of an <c>op_ChannelExecution</c> row Twilio's metrics path needs: the execution id, the per-execution results-table name,
/// and the human-readable channel name.
/// </summary>
public sealed record TwilioExecutionDescriptor(int ChannelExecutionId, string ResultsTableName, string ChannelName);
