/*
 * One candidate in a dynamic content list: a named, ordered item with positive and negative
 * content and a trigger key. It can return its cache decision XML or take cache details from an
 * XML element, and it adds its scorecards and engagement group IDs to lists that the caller
 * supplies.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public interface IWebDynamicListItem : IOrderedObject, IFileMetaAssociation
    {
        string Name { get; set; }
        string Description { get; set; }
        IDigitalContent Content { get; set; }
        IDigitalContent ContentNegative { get; set; }
        string TriggerKey { get; set; }

        XElement GetCacheDecisionXML();
        void SetContentItemCacheDetails(XElement item);
        void BuildScorecardList(ref List<DecisionScorecard> scorecards);
        void BuildEngagementGroupList(ref List<Guid> engagementGroupIDs);
        void BuildEngagementGroupFileList(ref List<Guid> fileIDs);
    }
}
