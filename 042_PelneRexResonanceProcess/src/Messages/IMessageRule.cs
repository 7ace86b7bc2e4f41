using System;
using System.Collections.Generic;
using System.ComponentModel;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// An IMessage is associated with one or more selection rules that are used to determine eligible customers. Some rules are inbound so that the filter determines who is
    /// able to be resolved to a given message, and some rules are outbound so that the method can be used to build select columns for outputs from the system. An outbound rule
    /// is typically just an exclude rule that performs a query block.
    /// </summary>
    public interface IMessageRule : ISerializor, IValidation, INotifyPropertyChanged, IPersistanceObject, IFileMetaAssociation, IOrderedObject
    {
        /// <summary>
        /// Return true if this rule is associated with inbound request management.
        /// </summary>
        Boolean IsInboundRule { get; }

        /// <summary>
        /// Return true if this rule is associated with outbound campaign management.
        /// </summary>
        Boolean IsOutboundRule { get; }

        /// <summary>
        /// Reference to the parent message for this rule.
        /// </summary>
        IMessage Message { get; set; }

        /// <summary>
        /// Reference to the parent collection that this rule is part of. Eg the message rules for a message, or the rule list within a selection rule.
        /// </summary>
        ISerializor Parent { get; set; }

        /// <summary>
        /// Core property of a narrowing rule that indiciates the exclusive of rule.
        /// </summary>
        InclusionRule IncludeExclude { get; set; }

        /// <summary>
        /// Perform any initialisation required based upon a message list being changed (ie attached).
        /// </summary>
        /// <param name="list"></param>
        void OnMessageListChange(IMessageList list);

        /// <summary>
        /// Return a selection rule of type PelneRex.Resonance.SelectionRules.SelectionRule that provides the details required to perform outbound activation.
        /// </summary>
        /// <param name="clusterConnection"></param>
        /// <param name="opsConnection"></param>
        /// <param name="queryGenerator"></param>
        /// <param name="resolutionLevel"></param>
        /// <param name="dataflowDefinition"></param>
        /// <param name="isSandbox"></param>
        /// <returns></returns>
        SelectionRule GetOutboundFilter(String clusterConnection, String opsConnection, IQueryGenerator queryGenerator, ResolutionLevel resolutionLevel, DataflowTemplateDefinition dataflowDefinition, Boolean isSandbox);

        /// <summary>
        /// Return a fully formed decision rule tree of type PelneRex.Resonance.Decisions.IDecisionRule that is used to evaluate a request from an external caller.
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="parentListDetails"></param>
        /// <returns></returns>
        IDecisionRule GetInboundFilter(ClientOpsContext dbContext, MessageList parentListDetails);

        /// <summary>
        /// Return a shallow copy of this rule.
        /// </summary>
        /// <returns></returns>
        IMessageRule Copy();

        /// <summary>
        /// Initialise any data once deserialized.
        /// </summary>
        void PostDeserializationInitialization();

        /// <summary>
        /// Navigate message rules to pull out file IDs so that they can be converted into data flow objects at a higher level.
        /// </summary>
        /// <param name="fileIDs"></param>
        void BuildEngagementGroupFileList(ref List<Guid> fileIDs);
    }
}
