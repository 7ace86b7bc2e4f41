/*
 * Checks SQS connectivity in two independent steps, each with its own result item: it sends a
 * small XML message to a fixed test queue, then receives from that queue with a five-second wait.
 * Both items start as Success, and a failing step marks its own item and the overall result as
 * Error. The read step still runs after a failed write. Each step gets a fresh queue instance from
 * the factory and closes it whether or not the step succeeds.
 */
using PelneRex.Resonance.Web.Shared.Base;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Queues;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;

namespace PelneRex.Amazon.Server.AWSQueue
{
    /// <summary>
    /// The tester for AWS SQS queues.
    /// </summary>
    public class SQSQueueTester : IWebConnectivityTester
    {
        /// <summary>
        /// User configured factory.
        /// </summary>
        public SQSQueueFactory Factory { get; set; }

        /// <inheritdoc />
        public List<WebConnectivityTestItem> PerformConnectivityTest(out WebConnectivityResult overallResult)
        {
            var testItemResult = new List<WebConnectivityTestItem>();
            overallResult = WebConnectivityResult.Success;
            var writeResult = new WebConnectivityTestItem
            {
                Name = "Write to the test queue",
                Result = WebConnectivityResult.Success
            };
            testItemResult.Add(writeResult);
            var readResult = new WebConnectivityTestItem
            {
                Name = "Read from the test queue",
                Result = WebConnectivityResult.Success
            };
            testItemResult.Add(readResult);

            // Declared outside the try so the catch can close an instance created before the
            // failure; if GetInstance itself throws, it stays null and nothing is closed.
            var queue = (IQueueInstance)null;
            try
            {
                queue = Factory.GetInstance("NORTALIATestQueue", QueueFunction.Send, 1, new CoreQueueErrorHandler());
                // The body is the string form of an empty XML element, which is not blank, so
                // SendMessageAsync really sends it.
                queue.SendMessageAsync(new XElement("Test").ToString(), 1, "Testing").ConfigureAwait(false).GetAwaiter().GetResult();
                queue.CloseAsync().ConfigureAwait(false).GetAwaiter().GetResult();
            }
            catch (Exception exception)
            {
                if (queue != null)
                {
                    try
                    {
                        // Close errors are only traced, so they cannot replace the original
                        // failure message.
                        queue.CloseAsync().ConfigureAwait(false).GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        Trace.TraceError(typeof(SQSQueueTester).FullName
                            + '.' + nameof(PerformConnectivityTest) + System.Environment.NewLine + ex);
                    }
                }
                writeResult.Result = WebConnectivityResult.Error;
                writeResult.Message = $"Failed to send the test message. {exception.Message}";
                overallResult = WebConnectivityResult.Error;
            }

            // Reset so a failed read does not close the send instance a second time.
            queue = null;
            try
            {
                queue = Factory.GetInstance("NORTALIATestQueue", QueueFunction.Read, 1, new CoreQueueErrorHandler());
                // Only a thrown error fails this step, so an empty queue still counts as a
                // successful read. The instance is created without retain-and-lock, so any message
                // received here is deleted.
                queue.ReadNextAsync(5).ConfigureAwait(false).GetAwaiter().GetResult();
                queue.CloseAsync().ConfigureAwait(false).GetAwaiter().GetResult();
            }
            catch (Exception exception)
            {
                if (queue != null)
                {
                    try
                    {
                        queue.CloseAsync().ConfigureAwait(false).GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        Trace.TraceError(typeof(SQSQueueTester).FullName
                            + '.' + nameof(PerformConnectivityTest) + System.Environment.NewLine + ex);
                    }
                }
                readResult.Result = WebConnectivityResult.Error;
                readResult.Message = $"Failed to read the test message. {exception.Message}";
                overallResult = WebConnectivityResult.Error;
            }

            return testItemResult;
        }
    }
}
