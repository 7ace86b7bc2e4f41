/*
 * Single callback that receives an exception raised during queue work.
 */
using System;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    public interface IQueueErrorHandler
    {
        void HandleError(Exception exception);
    }
}
