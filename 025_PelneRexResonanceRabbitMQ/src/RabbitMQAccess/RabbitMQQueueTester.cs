/*
 * Runs a write-then-read check against a fixed test queue and reports two results, write and read,
 * plus an overall result. Both start as Success and are downgraded by any step that throws. The
 * async queue calls are waited on synchronously, so the caller's thread blocks for the whole test.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Resonance.Web.Shared.Base;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Queues;

namespace PelneRex.Resonance.RabbitMQAccess
{
    /// <summary>
    /// Tests a RabbitMQ connection by writing a message to a test queue and reading it back; the
    /// test queue is deleted afterwards.
    /// </summary>
    public class RabbitMQQueueTester : IWebConnectivityTester
    {
        private const string TestQueueName = "NORTALIATestQueue";

        public RabbitMQFactory Factory { get; set; }

        /// <summary>
        /// Factory must be set and initialised before this is called.
        /// </summary>
        public List<WebConnectivityTestItem> PerformConnectivityTest(out WebConnectivityResult overallResult)
        {
            overallResult = WebConnectivityResult.Success;
            var writeResult = new WebConnectivityTestItem
            {
                Name = "Write to the test queue",
                Result = WebConnectivityResult.Success
            };
            var readResult = new WebConnectivityTestItem
            {
                Name = "Read from the test queue",
                Result = WebConnectivityResult.Success
            };

            IQueueInstance queue = null;
            try
            {
                // If GetInstance throws, queue stays null and the read step below reports that
                // there is no connection.
                queue = Factory.GetInstance(TestQueueName, QueueFunction.Send, 1, new CoreQueueErrorHandler());
                queue.SendMessageAsync(new XElement("Test").ToString(), 1, "Testing").ConfigureAwait(false).GetAwaiter().GetResult();
            }
            catch (Exception exception)
            {
                writeResult.Result = WebConnectivityResult.Error;
                writeResult.Message = $"Failed to send the test message. {exception.Message}";
                overallResult = WebConnectivityResult.Error;
            }

            if (queue != null)
            {
                try
                {
                    var message = queue.ReadNextAsync(5).ConfigureAwait(false).GetAwaiter().GetResult();
                    // An empty read counts as an error only after a successful write. When the
                    // write already failed, a missing message adds no second cause.
                    if (writeResult.Result == WebConnectivityResult.Success && (message == null || message.IsQueueEmpty))
                    {
                        throw new InvalidOperationException("The test message was not found in the test queue.");
                    }
                    // The test queue is deleted only when the read did not throw.
                    queue.DeleteQueueAsync(TestQueueName, QueueFunction.Read).ConfigureAwait(false).GetAwaiter().GetResult();
                }
                catch (Exception exception)
                {
                    readResult.Result = WebConnectivityResult.Error;
                    readResult.Message = $"Failed to read the test message. {exception.Message}";
                    overallResult = WebConnectivityResult.Error;
                }
                // Runs whenever a queue was obtained, but an exception from CloseAsync is not
                // caught here and leaves the method.
                queue.CloseAsync().ConfigureAwait(false).GetAwaiter().GetResult();
            }
            else
            {
                // overallResult is not set again here: queue is null only after GetInstance threw,
                // and that catch already set Error.
                readResult.Result = WebConnectivityResult.Error;
                readResult.Message = "Failed to read the test message. No connection to the queue server.";
            }

            // Always returns two items, write first, then read.
            return new List<WebConnectivityTestItem> { writeResult, readResult };
        }
    }
}
