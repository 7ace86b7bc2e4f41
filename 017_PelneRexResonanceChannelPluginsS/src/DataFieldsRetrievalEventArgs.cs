/*
 * Event data carrying the exception from a data fields retrieval; Error is set only through the
 * constructor.
 */
using System;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    public sealed class DataFieldsRetrievalEventArgs : EventArgs
    {
        public DataFieldsRetrievalEventArgs(Exception error)
        {
            Error = error;
        }
        public Exception Error { get; }
    }
}
