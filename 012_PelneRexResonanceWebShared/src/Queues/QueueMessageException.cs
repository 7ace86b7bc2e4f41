/*
 * Exception type that takes only a message and no inner exception.
 */
using System;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    public class QueueMessageException(string message) : Exception(message) { }
}
