/*
 * Wraps one SQS queue behind the QueueInstanceBase contract. Initialize builds a client for the
 * chosen region and then looks up or creates the queue URL; every later call sends, receives,
 * deletes or changes visibility against that URL. The client, URL and lock duration are set once
 * in Initialize and shared by all methods, so Initialize must run first; CloseAsync disposes the
 * client. Received messages are wrapped in SQSQueueMessage, which calls back into the internal
 * remove and lock methods with its receipt handle. Two static switches translate the local region
 * enum into SDK endpoints or system-name strings.
 */
using Amazon;
using Amazon.SQS;
using Amazon.SQS.Model;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.Queues;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Threading.Tasks;

namespace PelneRex.Amazon.Server.AWSQueue
{
    /// <summary>
    /// The queue instance for AWS SQS.
    /// </summary>
    public class SQSQueueInstance : QueueInstanceBase
    {
        /// <summary>
        /// Created in Initialize, null until then, and disposed by CloseAsync.
        /// </summary>
        private AmazonSQSClient _client;
        /// <summary>
        /// Stays null if the URL lookup returns a non-OK status; ReadNextAsync then reports an
        /// empty queue.
        /// </summary>
        private string _queueURL;
        /// <summary>
        /// Seconds a received message stays hidden from other readers, used both when receiving and
        /// when refreshing a lock.
        /// </summary>
        private int _lockDuration;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SQSQueueInstance()
        {
        }

        /// <inheritdoc />
        public override bool IsSendQueueResultSupported
        {
            get { return false; }
        }

        /// <summary>
        /// See the following for max message size.
        /// https://aws.amazon.com/sqs/faqs/
        /// Under item - What messages can Amazon SQS process?
        /// </summary>
        public override long? MaxMessageSizeBytes
        {
            // 262144 bytes is 256 × 1024, i.e. 256 KiB.
            get { return 262144; }
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        /// <param name="accessKey"></param>
        /// <param name="secretKey"></param>
        /// <param name="region"></param>
        /// <param name="queuePath"></param>
        /// <param name="lockDurationSeconds"></param>
        public void Initialize(string accessKey, string secretKey, RegionEndpointEnum region, string queuePath, int lockDurationSeconds)
        {
            try
            {
                _lockDuration = lockDurationSeconds;
                // Regions without a case in GetRegionEndpoint resolve to USEast1.
                RegionEndpoint regionEndpoint = GetRegionEndpoint(region);
                _client = new AmazonSQSClient(accessKey, secretKey, regionEndpoint);
                String qURL = String.Empty;
                try
                {
                    var request = new GetQueueUrlRequest(queuePath);
                    // Blocks on the async call because Initialize is synchronous;
                    // ConfigureAwait(false) keeps the continuation off any captured context.
                    var response = _client.GetQueueUrlAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
                    if (response.HttpStatusCode != HttpStatusCode.OK)
                    {
                        // A non-OK status ends Initialize with _queueURL still null, without
                        // creating the queue or throwing.
                        return;
                    }
                    qURL = response.QueueUrl;
                    _queueURL = qURL;
                }
                catch (QueueDoesNotExistException)
                {
                }
                // The URL is still empty only when the lookup threw QueueDoesNotExistException or
                // returned an empty URL, so the queue is created under the same name.
                if (String.IsNullOrEmpty(qURL))
                {
                    var request = new CreateQueueRequest { QueueName = queuePath };
                    var result = _client.CreateQueueAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
                    if (result.HttpStatusCode != HttpStatusCode.OK)
                    {
                        // The message carries the status name, e.g. "Error creating queue,
                        // BadRequest".
                        throw new InteractionException("Error creating queue, " + result.HttpStatusCode);
                    }
                    _queueURL = result.QueueUrl;
                }
            }
            catch (AggregateException exception)
            {
                // Rethrows the innermost exception so callers see the SDK error rather than the
                // wrapper.
                throw exception.GetBaseException();
            }
        }

        public override Task CloseAsync()
        {
            try
            {
                // The null-conditional call lets CloseAsync run even if Initialize never created a
                // client; dispose errors are traced, not thrown.
                _client?.Dispose();
            }
            catch (Exception exception)
            {
                Trace.TraceError(typeof(SQSQueueInstance).FullName + Environment.NewLine + exception);
            }
            // Completes synchronously, since there is no async work to await.
            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public override async Task DeleteQueueAsync(string queueName, QueueFunction action)
        {
            try
            {
                // Looks the queue up by the given name rather than by this instance's URL, so it
                // can target a queue other than the one this instance reads.
                var request = new GetQueueUrlRequest(queueName);
                var response = await _client.GetQueueUrlAsync(request).ConfigureAwait(false);
                if (response.HttpStatusCode != HttpStatusCode.OK)
                {
                    // A non-OK status or an empty URL ends quietly, as does a missing queue in the
                    // catch below.
                    return;
                }
                var queueUrl = response.QueueUrl;
                if (String.IsNullOrEmpty(queueUrl))
                {
                    return;
                }
                var deleteRequest = new DeleteQueueRequest(queueUrl);
                await _client?.DeleteQueueAsync(deleteRequest);
            }
            catch (QueueDoesNotExistException)
            {
                return;
            }
        }

        /// <inheritdoc />
        public override async Task<QueueMessage> ReadNextAsync(int timeout)
        {
            try
            {
                // Starts as non-empty and unparsed; the branches below either mark it empty or
                // fill it from the received message.
                var queueMessage = new SQSQueueMessage()
                {
                    IsQueueEmpty = false,
                    IsParsedOK = false
                };
                if (string.IsNullOrWhiteSpace(_queueURL))
                {
                    // When Initialize could not resolve a URL, the caller gets an empty result
                    // instead of an SDK error.
                    queueMessage.IsQueueEmpty = true;
                    return queueMessage;
                }
                // WaitTimeSeconds uses SQS long polling, so the call may wait up to timeout
                // seconds for a message; VisibilityTimeout hides the received message for
                // _lockDuration seconds.
                var request = new ReceiveMessageRequest
                {
                    MaxNumberOfMessages = 1,
                    QueueUrl = _queueURL,
                    WaitTimeSeconds = timeout,
                    VisibilityTimeout = _lockDuration
                };
                var result = await _client.ReceiveMessageAsync(request).ConfigureAwait(false);
                if (result.HttpStatusCode != HttpStatusCode.OK)
                {
                    throw new InteractionException("Error receiving message, " + result.HttpStatusCode);
                }
                // The lifted comparison is false when Messages is null, so a null list and an
                // empty list both mark the queue empty.
                if (result.Messages?.Count > 0)
                {
                    // Deletes the message at once unless RetainAndLock is set and parsing
                    // succeeded.
                    await queueMessage.SetMessageDetailsAsync(this, result.Messages[0], RetainAndLock).ConfigureAwait(false);
                }
                else
                {
                    queueMessage.IsQueueEmpty = true;
                }
                return queueMessage;
            }
            catch (AggregateException exception)
            {
                throw exception.GetBaseException();
            }
        }

        /// <inheritdoc />
        public override async Task<QueueMessageBatch> ReadBatchAsync(int batchSize, int timeout)
        {
            try
            {
                // Begins empty; only a receive that returns messages clears IsQueueEmpty.
                QueueMessageBatch queueBatch = new QueueMessageBatch()
                {
                    IsQueueEmpty = true
                };
                // SQS returns at most 10 messages per receive, so larger requests are capped; e.g.
                // 25 becomes 10.
                if (batchSize > 10)
                {
                    batchSize = 10;
                }
                // Same long-poll and visibility settings as ReadNextAsync, but asks for up to
                // batchSize messages.
                var request = new ReceiveMessageRequest
                {
                    MaxNumberOfMessages = batchSize,
                    QueueUrl = _queueURL,
                    WaitTimeSeconds = timeout,
                    VisibilityTimeout = _lockDuration
                };
                var result = await _client.ReceiveMessageAsync(request).ConfigureAwait(false);
                if (result.HttpStatusCode != HttpStatusCode.OK)
                {
                    throw new InteractionException("Error receiving message, " + result.HttpStatusCode);
                }
                if (result.Messages != null && result.Messages.Count > 0)
                {
                    foreach (var msg in result.Messages)
                    {
                        var queueMessage = new SQSQueueMessage()
                        {
                            IsQueueEmpty = false,
                            IsParsedOK = false
                        };
                        // Each message is parsed and then either deleted at once or retained,
                        // exactly as in ReadNextAsync, before it is added to the batch.
                        await queueMessage.SetMessageDetailsAsync(this, msg, RetainAndLock).ConfigureAwait(false);
                        queueBatch.Messages.Add(queueMessage);
                    }
                    queueBatch.IsQueueEmpty = false;
                }
                return queueBatch;
            }
            catch (Exception exception)
            {
                // Any failure, including a non-OK status, is returned inside a fresh batch rather
                // than thrown, so callers must check QueueException.
                return new QueueMessageBatch()
                {
                    QueueException = exception
                };
            }
        }

        /// <summary>
        /// Remove a message from queue.
        /// </summary>
        /// <param name="msgReceiptHandle"></param>
        /// <returns></returns>
        internal async Task RemoveMessageAsync(string msgReceiptHandle)
        {
            try
            {
                // Deleting requires the receipt handle from the receive call, not the message ID.
                var deleteRequest = new DeleteMessageRequest(_queueURL, msgReceiptHandle);
                await _client.DeleteMessageAsync(deleteRequest).ConfigureAwait(false);

            }
            catch (AggregateException exception)
            {
                throw exception.GetBaseException();
            }
        }

        /// <summary>
        /// Release a message lock.
        /// </summary>
        /// <param name="msgReceiptHandle"></param>
        /// <returns></returns>
        internal async Task AbandonLockAsync(string msgReceiptHandle)
        {
            try
            {
                // A visibility timeout of 0 makes the message visible to other readers
                // immediately, which releases the lock.
                var releaseRequest = new ChangeMessageVisibilityRequest(_queueURL, msgReceiptHandle, 0);
                await _client.ChangeMessageVisibilityAsync(releaseRequest).ConfigureAwait(false);
            }
            catch (AggregateException exception)
            {
                throw exception.GetBaseException();
            }
        }

        /// <summary>
        /// Refresh message lock.
        /// </summary>
        /// <param name="msgReceiptHandle"></param>
        /// <returns></returns>
        internal async Task RefreshLockAsync(string msgReceiptHandle)
        {
            try
            {
                // Resets the hidden period to _lockDuration seconds counted from now, so a reader
                // that keeps refreshing can hold the message past its original timeout.
                var refreshRequest = new ChangeMessageVisibilityRequest(_queueURL, msgReceiptHandle, _lockDuration);
                await _client.ChangeMessageVisibilityAsync(refreshRequest).ConfigureAwait(false);
            }
            catch (AggregateException exception)
            {
                throw exception.GetBaseException();
            }
        }

        /// <inheritdoc />
        public override async Task SendMessageAsync(string messageBody, int daysExpiry, string messageLabel, Dictionary<string, string> queueProperties = null)
        {
            // Blank or whitespace bodies are dropped silently: nothing is sent and no error is
            // raised.
            if (string.IsNullOrWhiteSpace(messageBody))
            {
                return;
            }
            // The request carries only the body; DelaySeconds 0 makes the message available to
            // readers as soon as it is accepted.
            var request = new SendMessageRequest
            {
                QueueUrl = _queueURL,
                MessageBody = messageBody,
                DelaySeconds = 0
            };
            var response = await _client.SendMessageAsync(request).ConfigureAwait(false);
            if (response.HttpStatusCode != HttpStatusCode.OK)
            {
                // A non-OK status surfaces as an InteractionException carrying the status name.
                throw new InteractionException("Error sending message, " + response.HttpStatusCode);
            }
        }

        /// <summary>
        /// Convert locally configured region endpoint enumeration to the
        /// web equivilant.
        /// </summary>
        /// <param name="region"></param>
        /// <returns></returns>
        public static RegionEndpoint GetRegionEndpoint(RegionEndpointEnum region)
        {
            // USEast1 is the result for US_East_Virginia and for any enum value that has no case
            // below.
            var result = global::Amazon.RegionEndpoint.USEast1;
            switch (region)
            {
                case RegionEndpointEnum.US_West_NCalifornia:
                    result = global::Amazon.RegionEndpoint.USWest1;
                    break;
                case RegionEndpointEnum.US_West_Oregon:
                    result = global::Amazon.RegionEndpoint.USWest2;
                    break;
                case RegionEndpointEnum.EU_West_Ireland:
                    result = global::Amazon.RegionEndpoint.EUWest1;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Tokyo:
                    result = global::Amazon.RegionEndpoint.APNortheast1;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Singapore:
                    result = global::Amazon.RegionEndpoint.APSoutheast1;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Sydney:
                    result = global::Amazon.RegionEndpoint.APSoutheast2;
                    break;
                case RegionEndpointEnum.SouthAmerica_SaoPaulo:
                    result = global::Amazon.RegionEndpoint.SAEast1;
                    break;
                case RegionEndpointEnum.US_GovCloud_West_Oregon:
                    result = global::Amazon.RegionEndpoint.USGovCloudWest1;
                    break;
                case RegionEndpointEnum.US_East_Ohio:
                    result = global::Amazon.RegionEndpoint.USEast2;
                    break;
                case RegionEndpointEnum.Africa_CapeTown:
                    // These two regions are resolved by system name rather than through a named
                    // SDK field.
                    result = global::Amazon.RegionEndpoint.GetBySystemName("af-south-1");
                    break;
                case RegionEndpointEnum.Asia_Pacific_HongKong:
                    result = global::Amazon.RegionEndpoint.APEast1;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Mumbai:
                    result = global::Amazon.RegionEndpoint.APSouth1;
                    break;
                case RegionEndpointEnum.Asia_Pacific_OsakaLocal:
                    result = global::Amazon.RegionEndpoint.APNortheast3;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Seoul:
                    result = global::Amazon.RegionEndpoint.APNortheast2;
                    break;
                case RegionEndpointEnum.Canada_Central:
                    result = global::Amazon.RegionEndpoint.CACentral1;
                    break;
                case RegionEndpointEnum.China_Beijing:
                    result = global::Amazon.RegionEndpoint.CNNorth1;
                    break;
                case RegionEndpointEnum.China_Ningxia:
                    result = global::Amazon.RegionEndpoint.CNNorthWest1;
                    break;
                case RegionEndpointEnum.EU_Frankfurt:
                    result = global::Amazon.RegionEndpoint.EUCentral1;
                    break;
                case RegionEndpointEnum.EU_London:
                    result = global::Amazon.RegionEndpoint.EUWest2;
                    break;
                case RegionEndpointEnum.EU_Milan:
                    result = global::Amazon.RegionEndpoint.GetBySystemName("eu-south-1");
                    break;
                case RegionEndpointEnum.EU_Paris:
                    result = global::Amazon.RegionEndpoint.EUWest3;
                    break;
                case RegionEndpointEnum.EU_Stockholm:
                    result = global::Amazon.RegionEndpoint.EUNorth1;
                    break;
                case RegionEndpointEnum.Middle_East_Bahrain:
                    result = global::Amazon.RegionEndpoint.MESouth1;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Convert locally configured region endpoint enumeration to the
        /// system name string (technically not a string enumeration).
        /// </summary>
        public static String GetRegionEndpointSystemName(RegionEndpointEnum region)
        {
            // Mirrors GetRegionEndpoint case for case; a region added to one switch needs the same
            // case in the other for the two results to match.
            var result = global::Amazon.RegionEndpoint.USEast1.SystemName;
            switch (region)
            {
                case RegionEndpointEnum.US_West_NCalifornia:
                    result = global::Amazon.RegionEndpoint.USWest1.SystemName;
                    break;
                case RegionEndpointEnum.US_West_Oregon:
                    result = global::Amazon.RegionEndpoint.USWest2.SystemName;
                    break;
                case RegionEndpointEnum.EU_West_Ireland:
                    result = global::Amazon.RegionEndpoint.EUWest1.SystemName;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Tokyo:
                    result = global::Amazon.RegionEndpoint.APNortheast1.SystemName;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Singapore:
                    result = global::Amazon.RegionEndpoint.APSoutheast1.SystemName;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Sydney:
                    result = global::Amazon.RegionEndpoint.APSoutheast2.SystemName;
                    break;
                case RegionEndpointEnum.SouthAmerica_SaoPaulo:
                    result = global::Amazon.RegionEndpoint.SAEast1.SystemName;
                    break;
                case RegionEndpointEnum.US_GovCloud_West_Oregon:
                    result = global::Amazon.RegionEndpoint.USGovCloudWest1.SystemName;
                    break;
                case RegionEndpointEnum.US_East_Ohio:
                    result = global::Amazon.RegionEndpoint.USEast2.SystemName;
                    break;
                case RegionEndpointEnum.Africa_CapeTown:
                    // Literal system names, matching the strings that GetRegionEndpoint passes to
                    // GetBySystemName.
                    result = "af-south-1";
                    break;
                case RegionEndpointEnum.Asia_Pacific_HongKong:
                    result = global::Amazon.RegionEndpoint.APEast1.SystemName;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Mumbai:
                    result = global::Amazon.RegionEndpoint.APSouth1.SystemName;
                    break;
                case RegionEndpointEnum.Asia_Pacific_OsakaLocal:
                    result = global::Amazon.RegionEndpoint.APNortheast3.SystemName;
                    break;
                case RegionEndpointEnum.Asia_Pacific_Seoul:
                    result = global::Amazon.RegionEndpoint.APNortheast2.SystemName;
                    break;
                case RegionEndpointEnum.Canada_Central:
                    result = global::Amazon.RegionEndpoint.CACentral1.SystemName;
                    break;
                case RegionEndpointEnum.China_Beijing:
                    result = global::Amazon.RegionEndpoint.CNNorth1.SystemName;
                    break;
                case RegionEndpointEnum.China_Ningxia:
                    result = global::Amazon.RegionEndpoint.CNNorthWest1.SystemName;
                    break;
                case RegionEndpointEnum.EU_Frankfurt:
                    result = global::Amazon.RegionEndpoint.EUCentral1.SystemName;
                    break;
                case RegionEndpointEnum.EU_London:
                    result = global::Amazon.RegionEndpoint.EUWest2.SystemName;
                    break;
                case RegionEndpointEnum.EU_Milan:
                    result = "eu-south-1";
                    break;
                case RegionEndpointEnum.EU_Paris:
                    result = global::Amazon.RegionEndpoint.EUWest3.SystemName;
                    break;
                case RegionEndpointEnum.EU_Stockholm:
                    result = global::Amazon.RegionEndpoint.EUNorth1.SystemName;
                    break;
                case RegionEndpointEnum.Middle_East_Bahrain:
                    result = global::Amazon.RegionEndpoint.MESouth1.SystemName;
                    break;
            }
            return result;
        }
    }
}
