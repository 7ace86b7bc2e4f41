/*
 * Holds the outcome of processing one queue message: its arguments, its error and success flags,
 * its log text and any instance assets.
 */
using PelneRex.Resonance.Process.Base.ProcessInstance;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue
{
    public class QueueMessageResult
    {
        public Int64 ThreadID { get; set; }
        public QueueMessageArguments Arguments { get; set; }
        public bool IsError { get; set; }
        public string ErrorMessage { get; set; }
        public string Log { get; set; }
        public List<InstanceAsset> Assets { get; set; }
        public bool IsSuccessful { get; set; }
    }
}
