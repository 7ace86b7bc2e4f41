/*
 * Wraps a publish history record with the time it was added, so cached entries can be aged out.
 */
using PelneRex.Shared.DataModels.Client;
using System;

namespace PelneRex.Resonance.Process.QueueProcessing.Forms
{
    internal record PublishHistoryCacheItem
    {
        public DateTime DateAdded { get; set; }
        public op_PublishHistory HistoryRecord { get; set; }
    }
}
