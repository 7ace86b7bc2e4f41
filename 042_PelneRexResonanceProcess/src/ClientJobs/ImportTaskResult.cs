/*
 * Carries whether an import task succeeded and any exception it raised.
 */
using System;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ImportTaskResult
    {
        public Boolean Success { get; set; }
        public Exception? Exception { get; set; }
    }
}
