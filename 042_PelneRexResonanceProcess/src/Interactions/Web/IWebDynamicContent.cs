/*
 * Extends a smart asset into content that holds an ordered list of candidate items.
 * GetSelectedContent returns one content item for the given preview attribute values. On the
 * publish side, the asset builds a cache decision XML element and collects nested content,
 * scorecards and engagement group IDs into lists that the caller passes by ref. It signals content
 * changes and workflow command requests, the latter through an event.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Order;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Logging;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Resonance.Shared.Seeds;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public interface IWebDynamicContent : IDigitalContentWithAttrbutes, IContentContainer, IChangeableContent, IRealtimeTestContent, ISmartAsset
    {
        /// <summary>
        /// Candidate items; per IWebDynamicListItem, each carries content, negative content and a
        /// trigger key.
        /// </summary>
        List<IWebDynamicListItem> InternalContentList { get; }
        void RaiseOnContentChange(object content, AssetContentChangeArgs args);
        bool IsPublishedMode { get; set; }
        string PublishedDivName { get; set; }
        string GetContentPublishedDivName(IContentFormat formatOptions);
        IDigitalContent GetSelectedContent(List<DynamicContentInstanceAttribute> previewValues);
        string DivNamePrefix { get; }
        string ExternalPath { get; set; }
        string PluginType { get; set; }
        string PluginTypeDefault { get; set; }
        int DefaultKeyIndex { get; }
        string ContentPath { get; set; }
        bool IsSingleRuleAsset { get; set; }
        FTPLocation PublishedFTPLocation { get; set; }
        IContentManagementConnector ECPConnector { get; set; }

        bool HasLocalImageContent { get; }

        XElement GetCacheDecisionXML(ClientOpsContext opsContext, ContentManagementConnectors connectors, int publishHistoryID, bool defaultContentOnly, Dictionary<string, object> configSettings);

        /// <summary>
        /// These lists are passed by ref, so an implementation may replace the list itself; after
        /// the call, callers should use the variable they passed rather than an earlier copy.
        /// </summary>
        void BuildNestedContent(ref List<Guid> nestedContentIDs);
        void BuildScorecardList(ref List<DecisionScorecard> scorecards);
        void BuildEngagementGroupList(ref List<Guid> engagementGroupIDs);
        void BuildEngagementGroupFileList(ref List<Guid> fileIDs);
        void AddCacheTextDecisionStrings(List<string> content);
        /// <summary>
        /// A .NET event keeps a reference to each subscriber, so listeners should unsubscribe when
        /// they are done with this asset.
        /// </summary>
        event WorkflowCommandHandler OnCommandRequest;

        List<T> GetDecisionCriteria<T>() where T : IDecisionAttribute;

    }
}
