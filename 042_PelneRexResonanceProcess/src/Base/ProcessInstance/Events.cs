/*
 * Event payloads: an XML element carrying a progress update, and log text paired with a flag
 * saying whether it should be flushed at once.
 */
using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    public class ProgressUpdateEventArgs : EventArgs
    {
        public XElement ProgressUpdateXML { get; set; }
    }

    public class LogUpdateEventArgs
    {
        public LogUpdateEventArgs(string log, bool flushImmediately)
        {
            LogUpdate = log;
            FlushImmediately = flushImmediately;
        }

        public string LogUpdate { get; set; }

        public bool FlushImmediately { get; set; }
    }
}
