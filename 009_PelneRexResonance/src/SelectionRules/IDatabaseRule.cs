namespace PelneRex.Resonance.SelectionRules
{
    using System;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Decisions;
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.Parameter;
    using PelneRex.Shared.DatabaseAccess;
    using PelneRex.Shared.Storage;
	using PelneRex.Resonance.SelectionRules.Execution;
    using PelneRex.Resonance.Process.Interactions.Web;

    /// <summary>
    /// A rule that runs against a database; it combines rule, publishing and database-object
    /// behaviour.
    /// </summary>
    public interface IDatabaseRule : IRule, IPublishable, IDatabaseObject
    {
        /// <summary>
        /// Nullable, so a rule may have no database collection.
        /// </summary>
        Guid? DatabaseCollectionID { get; }
        Database SourceDatabase { get; }
        bool IsSQLRule { get; }
        SelectionRule GetSelectionRule ();
        ParameterList<IParameter> RuleMetaItems { get; }
        /// <summary>
        /// Overrides applied to metadata only while the rule is being tested.
        /// </summary>
        IMetadataList RuleTestMetadataOverrides { get; set; }
        /// <summary>
        /// Sets the overrides like the property setter but is meant to do so without the usual
        /// change handling.
        /// </summary>
        void SilentSetRuleTestMetaOverrides (IMetadataList overrides);
        bool IsPlaceholderParametersSupported { get; }
    }

    /// <summary>
    /// The different inclusion criteria available for determining if a customer will be selected
    /// for execution.
    /// </summary>
    public enum InclusionRule
    {
        /// <summary>
        /// Include those customers if they match the rule
        /// </summary>
        Include,

        /// <summary>
        /// Exclude those customers if they match the rule
        /// </summary>
        Exclude
    }

}
