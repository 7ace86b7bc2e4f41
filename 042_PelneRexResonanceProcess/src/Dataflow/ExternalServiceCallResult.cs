/*
 * Carries the outcome of an external service call: a success flag, any exception and error
 * messages, a message body and the service response text.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class ExternalServiceCallResult
    {
        public bool Success { get; set; }
        public Exception? Error { get; set; }
        public List<string>? ErrorMessages { get; set; }
        public string? MessageBody { get; set; }
        public string ServiceResponse { get; set; }
    }
}
