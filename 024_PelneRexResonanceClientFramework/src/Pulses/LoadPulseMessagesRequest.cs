/*
 * Carries one pulse load query to the manager's background worker. It holds the search criteria,
 * one of three load modes chosen by the two Retrieve flags, the boundary message IDs for paging,
 * and an optional callback for the result.
 */
namespace PelneRex.Resonance.ClientFramework.Pulses
{
    using PelneRex.Shared;
    using System;
    using System.Collections.Generic;

    public class LoadPulseMessagesRequest
    {
        public LoadPulseMessagesRequest(Guid senderID)
        {
            this.SenderID = senderID;
            this.SearchCriteria = new List<SearchCriteria>();
            this.ApplyFolderPermissions = false;
            // The -1 defaults stay unless a paging mode is chosen. The worker reads each ID only
            // when its matching Retrieve flag is set.
            this.CurrentOldestMessageID = -1;
            this.RetrieveMoreMessages = false;
            this.CurrentLatestMessageID = -1;
            this.RetrieveNewMessages = false;
        }

        public Guid SenderID { get; }

        public List<SearchCriteria> SearchCriteria { get; set; }

        public bool ApplyFolderPermissions { get; set; }

        public int CurrentOldestMessageID { get; set; }

        public bool RetrieveMoreMessages { get; set; }

        public int CurrentLatestMessageID { get; set; }

        public bool RetrieveNewMessages { get; set; }

        public PulseMessagesLoadedHandler? PulseMessagesLoaded { get; set; }
    }
}
