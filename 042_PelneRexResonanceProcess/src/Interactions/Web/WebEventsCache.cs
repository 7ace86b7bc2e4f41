/*
 * Groups in-memory lists used for web event processing: data profiles, publish results, published
 * pages, content and goal lookups, and channel executions, plus a small record pairing a content
 * ID with a page publish instance ID.
 */
using PelneRex.Resonance.Web.Shared.ModelService;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    class WebEventsCache
    {
        /// <summary>
        /// Every list starts empty, so a new cache can be searched or appended to without null
        /// checks, though each public setter can still swap in another list or null.
        /// </summary>
        public WebEventsCache()
        {
            DataProfiles = new List<ModelDataProfile>();
            PublishResults = new List<PublishResult>();
            Pages = new List<op_PublishHistory>();
            ContentLookups = new List<op_PublishPageContentLookup>();
            GoalLookup = new List<op_PublishGoalIDLookup>();
            ChannelExecutions = new List<ChannelExecution>();
        }

        public List<ModelDataProfile> DataProfiles { get; set; }

        public List<PublishResult> PublishResults { get; set; }
        public List<op_PublishHistory> Pages { get; set; }
        public List<op_PublishPageContentLookup> ContentLookups { get; set; }
        public List<op_PublishGoalIDLookup> GoalLookup { get; set; }

        public List<ChannelExecution> ChannelExecutions { get; set; }
    }

    class GoalAssetUpdate
    {
        public Guid ContentID { get; set; }
        public int PagePublishInstanceID { get; set; }
    }
}
