/*
 * Pairs an SQS receipt handle with the URL of its queue.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Sqs;

public sealed record SqsMessageHandle(string ReceiptHandle, string QueueUrl);
