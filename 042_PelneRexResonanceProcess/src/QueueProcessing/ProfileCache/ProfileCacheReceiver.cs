/*
 * Holds lookup lists of channel executions, publish histories, file metadata and published
 * sources, each entry wrapped with the UTC time it was added. ClearCaches trims all four lists to
 * the last sixty minutes.
 */
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache
{
    internal record ProfileCacheItems
    {
        public List<ChannelExecutionItem> ChannelExecutions { get; set; } = new List<ChannelExecutionItem>();

        public List<PublishHistoryItem> PublishedHistories { get; set; } = new List<PublishHistoryItem>();

        public List<FileMetaItem> FileMeta { get; set; } = new List<FileMetaItem>();

        public List<PublishedSourceItem> PubSourceLookup { get; set; } = new List<PublishedSourceItem>();

        public void ClearCaches()
        {
            // Example: run at 12:00 UTC, the cutoff is 11:00, so an item added at 10:59 is removed
            // and one added at 11:00 is kept, since the test is strictly less-than.
            this.ChannelExecutions.RemoveAll(a => a.DateAdded < DateTime.UtcNow.Subtract(TimeSpan.FromMinutes(60)));
            this.PublishedHistories.RemoveAll(a => a.DateAdded < DateTime.UtcNow.Subtract(TimeSpan.FromMinutes(60)));
            this.FileMeta.RemoveAll(a => a.DateAdded < DateTime.UtcNow.Subtract(TimeSpan.FromMinutes(60)));
            this.PubSourceLookup.RemoveAll(a => a.DateAdded < DateTime.UtcNow.Subtract(TimeSpan.FromMinutes(60)));
        }
    }
    internal record ChannelExecutionItem
    {
        public PelneRex.Shared.DataModels.Client.ChannelExecution? ChEx { get; set; }
        /// <summary>
        /// Set to UTC when the wrapper is created; ClearCaches compares against it, so overwriting
        /// it changes when the item expires.
        /// </summary>
        public DateTime DateAdded { get; set; } = DateTime.UtcNow;
    }
    internal record PublishHistoryItem
    {
        public PelneRex.Shared.DataModels.Client.op_PublishHistory? PublishHistory { get; set; }
        public DateTime DateAdded { get; set; } = DateTime.UtcNow;
    }
}
