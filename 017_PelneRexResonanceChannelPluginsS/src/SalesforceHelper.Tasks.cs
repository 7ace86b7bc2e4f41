using System.Collections.Concurrent;
using System.Data;
using System.Threading;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    using Client = API.Client;

    internal sealed partial class SalesforceHelper
    {
        /// <summary>
        /// The lead activity history batches (up to 8000 task rows each) that UploadLeadActivityHistory queues.
        /// </summary>
        private ConcurrentQueue<DataTable> taskQueue;

        private CancellationToken taskCancellationToken;

        /// <summary>
        /// The signed-in client the queued batches are uploaded through.
        /// </summary>
        private Client taskClient;

        /// <summary>
        /// Uploads the queued batches as Task records, one bulk job each, until the queue is empty or the upload is
        /// cancelled.
        /// </summary>
        private void ProcessSalesforceTaskAction()
        {
            while (!this.taskCancellationToken.IsCancellationRequested && this.taskQueue.TryDequeue(out var batch))
            {
                using (batch)
                {
                    this.taskClient.BulkUploadTask(batch);
                }
            }
        }
    }
}
