using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Describes a decision item
    /// </summary>
    public interface IDecisionItem : ISerializor,IOrderedObject
    {
        #region Public Properties
        /// <summary>
        /// Returns a clone of the decision item
        /// </summary>
        /// <returns>The cloned decision item</returns>
        IDecisionItem Clone();

        /// <summary>
        /// The parent Decision Rule for this decision item
        /// </summary>
        IDecisionRule ParentRule { get; set; }
        /// <summary>
        /// Describes whether an item has a custom cache XML definition.
        /// </summary>
        bool HasCustomCacheXML { get; }
        /// <summary>
        /// Fetch an XML document that represents this decision item cached on the local Windows Server.
        /// </summary>
        /// <returns>The cached XML</returns>
        XElement GetCacheXML();
        /// <summary>
        /// Fetch an array containing all available scorecards inside this decision rule
        /// </summary>
        void BuildScorecardList(ref List<DecisionScorecard> scorecards);
        /// <summary>
        /// Fetch an array containing all available euguid list ids inside this decision rule
        /// </summary>
        void BuildEngagementGroupList(ref List<Guid> engagementGroupIDs);

        /// <summary>
        /// Adds the file IDs used by engagement groups to the list passed in, which is shared
        /// across calls.
        /// </summary>
        void BuildEngagementGroupFileList(ref List<Guid> fileIDs);
        /// <summary>
        /// if defined add a custome cache xml element
        /// </summary>
        /// <param name="parentRule"></param>
        /// <param name="ruleElem"></param>
        void AddCustomCachXML(IDecisionRule parentRule, XElement ruleElem);
        /// <summary>
        /// Meta items this item contributes to its rule.
        /// </summary>
        ParameterList<IParameter> RuleMetaItems { get; }
        #endregion

    }
}
