namespace PelneRex.Resonance.SelectionRules
{
    using PelneRex.Shared.Order;
    using PelneRex.Resonance.SelectionRules.Criterion;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    /// <summary>
    /// Defines a criteria collection used to generate a selection rule at runtime
    /// </summary>
    public interface ICriteria : ICriterion, IEnumerable<CriterionAssociation>, INotifyCollectionChanged, IDatabaseRule
    {
        /// <summary>
        /// Looks up a single association by its identifier rather than by its position in the
        /// ordered collection.
        /// </summary>
        CriterionAssociation Item(Guid id);
        void Clear();
        void Add(CriterionAssociation critAssociation);
        CriterionAssociation AddCriteria(ICriteria criteria);
        /// <summary>
        /// Places the association at the given order index instead of appending it, so sibling
        /// order decides where it lands.
        /// </summary>
        void InsertUsingOrder(int orderIndex, CriterionAssociation association);
        object Tag { get;set; }
        void RemoveAssociation(Guid criterionAssociationID);
        CriterionAssociation First();
        /// <summary>
        /// Promote and demote shift a criterion within the ordering and rely on the sibling lookups
        /// below for its neighbours.
        /// </summary>
        void PromoteCriterion(CriterionAssociation criterion);
        CriterionAssociation NextSibling(CriterionAssociation association);
        CriterionAssociation PreviousSibling(CriterionAssociation association);
        void DemoteCriterion(CriterionAssociation criterion);
        OrderedCollection<CriterionAssociation> Items {get;}

        /// <summary>
        /// Returns rules held in this list that still need saving, such as registered child
        /// selection rules.
        /// </summary>
        List<SelectionRule> GetUnsavedRules();
        /// <summary>
        /// Sets the group id of each criterion in this criteria list
        /// </summary>
        /// <param name="parentGroupID">The set parent group id</param>
        void SetGroupIDs( int parentGroupID );

        /// <summary>
        /// Registers a selection rule as a child of this criteria list. This allows
        /// association rules to register the internal selection rules as serialized
        /// parts of the CRJ.
        /// </summary>
        void RegisterChildAsSelectionRule(SelectionRule childRule);

        /// <summary>
        /// Raised when a dynamic rule inside this list is edited, so listeners can refresh
        /// dependent state.
        /// </summary>
        event EventHandler OnDynamicRuleEdited;
        event EventHandler OnDatabaseTableChanged;

        bool HasLinkedRulesPendingSave { get; }

        /// <summary>
        /// Called before a query is built from this list.
        /// </summary>
        void PrepareForQuery();

        bool HasWarnings { get; }
        List<WarningMessage> GetWarningMessages();
        /// <summary>
        /// Suppression hides warnings from GetWarningMessages without removing them from
        /// LocalWarnings.
        /// </summary>
        bool AreWarningsSuppressed { get; set; }
        void SuppressAllWarnings();
        void UnsuppressAllWarnings();
        List<WarningMessage> LocalWarnings { get; }
        void RaiseOnWarningsChanged();
        /// <summary>
        /// Wraps the bare criterion in a new association and returns that association to the
        /// caller.
        /// </summary>
        CriterionAssociation Add (PelneRex.Resonance.SelectionRules.Criterion.ICriterion criterion);
        CriterionAssociation InsertUsingOrder (int orderIndex, PelneRex.Resonance.SelectionRules.Criterion.ICriterion criterion);
        CriteriaList CopyAsCriteriaList();
        void SetSerializeID(bool serializeID);
        bool ContainsAnySubNotsOrs { get; }
        /// <summary>
        /// Counts nesting depth, with the caller passing the level it has reached so far.
        /// </summary>
        int GetNumberOfLevels(int currentLevel);
        bool IsAttributeFilterList { get; }
        bool IsEveryoneRule { get; }
    }

}
