/*
 * Plain data holders for the outcome of a fulfillment run. They count errors and records queued
 * for personalized content, and batches read from the queue and sent. FulfillmentExecutionSummary
 * bundles these with the contact read result.
 */
namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

public class QueueContactsPersonalizeContentResult
{
    public long ErrorCount { get; set; }

    public long TotalRecordsQueued { get; set; }

    public string? LastErrorMessage { get; set; }
}

public class SendFulfillmentFromQueueResult
{
    public long ErrorCount { get; set; }

    public long TotalBatchSent { get; set; }

    public long TotalBatchReadFromQueue { get; set; }

    public string? LastErrorMessage { get; set; }
}

public class FulfillmentExecutionSummary
{
    /// <summary>
    /// Stores the three stage results as given, with no copying or null checks. The properties are
    /// get-only, but the referenced result objects stay mutable.
    /// </summary>
    public FulfillmentExecutionSummary(PersonalizeContentCachedRecordReadResult readContactResult, QueueContactsPersonalizeContentResult queueContactsPersonalizeContentResult, SendFulfillmentFromQueueResult sendFulfillmentFromQueueResult)
    {
        this.ReadContactResult = readContactResult;
        this.QueueContactsPersonalizeContentResult = queueContactsPersonalizeContentResult;
        this.SendFulfillmentFromQueueResult = sendFulfillmentFromQueueResult;
    }

    public PersonalizeContentCachedRecordReadResult ReadContactResult { get; }

    public QueueContactsPersonalizeContentResult QueueContactsPersonalizeContentResult { get; }

    public SendFulfillmentFromQueueResult SendFulfillmentFromQueueResult { get; }
}
