/*
 * Record holding lists of model data profiles, publish results, published pages, page content
 * lookups, goal lookups and channel executions; the constructor starts all six empty, so a new
 * cache has no null lists.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.ModelService;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Process.Interactions.Web;
namespace PelneRex.Resonance.Process.QueueProcessing.Events
{
    internal record WebEventsCache
    {
        public List<ModelDataProfile> DataProfiles { get; set; }
        public List<PublishResult> PublishResults { get; set; }
        public List<op_PublishHistory> Pages { get; set; }
        public List<op_PublishPageContentLookup> ContentLookups { get; set; }
        public List<op_PublishGoalIDLookup> GoalLookup { get; set; }
        public List<ChannelExecution> ChannelExecutions { get; set; }
        
        /// <summary>
        /// Record equality compares these lists by reference, so two caches with equal contents in
        /// separate lists are not equal.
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
    }
}
