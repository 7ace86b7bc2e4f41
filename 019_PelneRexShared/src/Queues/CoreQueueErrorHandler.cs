/*
 * Logs any non-null exception it receives under "Business Error", and swallows any exception
 * thrown by the logging itself, so reporting an error never throws back into the queue.
 */
using PelneRex.Resonance.Web.Shared.Queues;
using System;

namespace PelneRex.Shared.Queues
{
    public class CoreQueueErrorHandler : IQueueErrorHandler
    {
        public void HandleError(Exception exception)
        {

            try
            {
                if (exception != null)
                {
                    LoggerHelper.HandleException(exception, "Business Error");
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
