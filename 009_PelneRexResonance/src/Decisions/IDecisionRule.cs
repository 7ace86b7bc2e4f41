using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Process.Interactions.Web;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A decision rule is a composite object that contains a collection of decision items
    /// </summary>
    public interface IDecisionRule : IRule
    {
        #region Public Properties
        /// <summary>
        /// Contains the And/Or mode for this rule
        /// </summary>
        [SerializorProperty("aoM")]
        DecisionRuleAndOr AndOrMode { get; set; }
        /// <summary>
        /// Describes whether the current decision rule supports placeholder parameters.
        /// </summary>
        bool IsPlaceholderParametersSupported { get; }
        /// <summary>
        /// The meta items of this rule.
        /// </summary>
        ParameterList<IParameter> RuleMetaItems { get; }
        /// <summary>
        /// Fetch an array containing all available attributes for this decision rule in the
        /// context of the given campaign, channel or audience.
        /// </summary>
        /// <returns>The array of meta items available</returns>
        List<DecisionAttributeFactoryItem> GetAvailableRuleAttributes(ISessionPropertyHelper session);

        /// <summary>
        /// Contains the collection of decision items for this rule.
        /// </summary>
        [SerializorProperty("decIt")]
        OrderedCollection<IDecisionItem> DecisionItems { get; set; }

        /// <summary>
        /// Returns a clone of the current decision rule.
        /// </summary>
        IDecisionRule Clone();

        /// <summary>
        /// Fetch an array containing all available scorecards inside this decision rule
        /// </summary>
        void BuildScorecardList(ref List<DecisionScorecard> scorecards);
        /// <summary>
        /// Fetch an array containing all available engagement group ids inside this decision rule
        /// </summary>
        void BuildEngagementGroupList(ref List<Guid> engagementGroupIDs);

        /// <summary>
        /// Adds engagement group file IDs from all items to the shared list.
        /// </summary>
        void BuildEngagementGroupFileList(ref List<Guid> fileIDs);

        /// <summary>
        /// This is used to create a new decision attribute from a profileitem > pplceitem and used as a decision item in planning
        /// </summary>
        IDecisionItem CreateNewDecisionAttribute(DecisionAttributeFactoryItem factoryItem);
        /// <summary>
        /// Determines whether the given category can be added to the current rule.
        /// </summary>
        bool CanAdd(IDecisionRule rule, out string reason);
        /// <summary>
        /// Determines whether groups can be added at the specified depth.
        /// </summary>
        /// <param name="ruleDepth">The current depth of the rule</param>
        /// <param name="errorMessage">Optional error message</param>
        /// <param name="maxRuleDepth">Maximum depth of rules</param>
        /// <returns>True if can add group</returns>
        bool CanAddGroup(int ruleDepth, out string errorMessage, int maxRuleDepth = 5);

        /// <summary>
        /// Determines whether the given attribute can be added to the current rule.
        /// </summary>
        /// <param name="attribute">The attribute</param>
        bool CanAddDecisionItem(IDecisionItem attribute, bool allowNewGroups, out string errorMessage);
        /// <summary>
        /// Adds a decision item to the rule.
        /// </summary>
        /// <param name="decItem"></param>
        IDecisionItem AddDecisionItem(IDecisionItem decItem);
        /// <summary>
        /// Adds a group to the rule.
        /// </summary>
        DecisionRuleAssociation AddGroup();

        /// <summary>
        /// Determines whether the given scorecard and its linked files and attributes (drive distances, scorecars)
        /// are valid within this decision rule.
        /// </summary>
        /// <param name="scorecard">The scorecard to use</param>
        /// <returns>True, if scorecard can be used</returns>
        bool CanUseScorecard(DecisionScorecard scorecard);

        /// <summary>
        /// Retrieve a specific rule object of specified id
        /// </summary>
        /// <param name="id">id to search for</param>
        /// <returns>the rule object, or null</returns>
        IDecisionRule GetRule(Guid id);

        /// <summary>
        /// Retrieve a specific child rule object of specified id
        /// </summary>
        /// <param name="id">id to search for</param>
        /// <returns>the rule object, or null</returns>
        IDecisionItem GetDecisionItemOnID(Guid id);

        /// <summary>
        /// Retrieve a set of rule items of a specified type, where the raw value of the select path of the
        /// PolicyAttributeParameter matches the value of the given parameter
        /// </summary>
        /// <typeparam name="T">The specific decision rule attribute type</typeparam>
        List<T> GetRules<T>() where T : IDecisionRule;
        /// <summary>
        /// Decision attributes bound to the parameter with this ID.
        /// </summary>
        List<IDecisionAttribute> GetDecisionAttributes(Guid parameterID);
        /// <summary>
        /// All decision attributes of type T in the rule.
        /// </summary>
        List<T> GetDecisionAttributes<T>() where T : IDecisionAttribute;     

        /// <summary>
        /// on change of an decisson item we wanna track available attributes for reference sorting
        /// </summary>
        event EventHandler ChildDesisionItemCollectionChanged;
        /// <summary>
        /// Raises ChildDesisionItemCollectionChanged.
        /// </summary>
        void OnChildDesisionItemCollectionChanged();
        /// <summary>
        /// Deepest nesting of groups below the given rule; CanAddGroup checks depth against a
        /// limit, 5 unless another is given.
        /// </summary>
        int GetMaximumDepth(IDecisionRule decisionRule);
        /// <summary>
        /// Recursive step of GetMaximumDepth; currentDepth is the depth reached so far.
        /// </summary>
        int internal_GetMaxDepth(IDecisionRule decisionRule, int currentDepth);
        /// <summary>
        /// Whether a copied item may be pasted here; errorMessage gives the reason when not.
        /// </summary>
        bool CanPaste(DecisionItemCopy sourceCopy, out string errorMessage);
        #endregion
    }
}
