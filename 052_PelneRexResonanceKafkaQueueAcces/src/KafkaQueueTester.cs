/*
 * Checks that the Kafka queue is reachable by writing one message to a fixed topic and then
 * reading one back, each through a new queue instance from the factory. Each step has its own
 * result item, and a failure in either marks the overall result as an error. Factory must be set
 * first; a null factory throws inside the try blocks and is reported as a failed step.
 */
using PelneRex.Resonance.Web.Shared.Base;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Linq;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Queues;

namespace PelneRex.Resonance.KafkaQueueAccess;

public class KafkaQueueTester : IWebConnectivityTester
{
    public KafkaQueueFactory Factory { get; set; }

    /// <summary>
    /// Both steps start as Success and are only ever set to Error. The overall result fails if
    /// either step fails, and the read step still runs after a failed write.
    /// </summary>
    public List<WebConnectivityTestItem> PerformConnectivityTest(out WebConnectivityResult overallResult)
    {
        var output = new List<WebConnectivityTestItem>();
        overallResult = WebConnectivityResult.Success;

        var writeItem = new WebConnectivityTestItem
        {
            Name = "Write to the test queue",
            Result = WebConnectivityResult.Success
        };
        output.Add(writeItem);

        var readItem = new WebConnectivityTestItem
        {
            Name = "Read from the test queue",
            Result = WebConnectivityResult.Success
        };
        output.Add(readItem);

        // Both phases use this one topic, so the read can find the message the write just sent.
        string queueName = $"tester-topic";

        IQueueInstance? queueInstance = null;
        try
        {
            queueInstance = this.Factory.GetInstance(
                    queueName,
                    QueueFunction.Send,
                    1,
                    new CoreQueueErrorHandler(),
                    null,
                    false);

            // The async calls are blocked on so the test runs synchronously; the message is an
            // empty Test element with no formatting.
            queueInstance.SendMessageAsync(
                    new XElement("Test").ToString(SaveOptions.DisableFormatting),
                    1,
                    "Testing")
                .ConfigureAwait(false)
                .GetAwaiter()
                .GetResult();

            queueInstance.CloseAsync().ConfigureAwait(false)
                .GetAwaiter()
                .GetResult();
        }
        catch (Exception ex)
        {
            // Closing here is best effort, and its errors are dropped so the reported message
            // comes from the original failure.
            if (queueInstance != null)
            {
                try
                {
                    queueInstance.CloseAsync().ConfigureAwait(false)
                        .GetAwaiter()
                        .GetResult();
                }
                catch (Exception)
                {
                }
            }
            writeItem.Result = WebConnectivityResult.Error;
            writeItem.Message = "Failed to send the test message. " + ex.Message;
            overallResult = WebConnectivityResult.Error;
        }

        // Cleared so that a failure before the read instance exists does not close the write
        // instance a second time.
        queueInstance = null;
        try
        {
            // sleep for 5 seconds
            Thread.Sleep(TimeSpan.FromSeconds(5));

            queueInstance = this.Factory.GetInstance(
                queueName,
                QueueFunction.Read,
                1,
                new CoreQueueErrorHandler(),
                null,
                false);

            // The read result is discarded, so the step passes if reading, cancelling the consumer
            // and closing raise no exception. The cast throws if the factory returned another
            // instance type, and that is reported as a read failure too.
            _ = queueInstance.ReadNextAsync(0)
                .ConfigureAwait(false)
                .GetAwaiter()
                .GetResult();

            ((KafkaQueueInstance)queueInstance).CancelConsumer(true);

            queueInstance.CloseAsync().ConfigureAwait(false)
                .GetAwaiter()
                .GetResult();
        }
        catch (Exception ex)
        {
            if (queueInstance != null)
            {
                try
                {
                    queueInstance.CloseAsync().ConfigureAwait(false)
                        .GetAwaiter()
                        .GetResult();
                }
                catch (Exception)
                {
                }
            }
            readItem.Result = WebConnectivityResult.Error;
            readItem.Message = "Failed to read the test message. " + ex.Message;
            overallResult = WebConnectivityResult.Error;
        }

        return output;
    }
}
