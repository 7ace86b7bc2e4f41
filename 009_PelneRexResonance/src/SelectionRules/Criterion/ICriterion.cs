namespace PelneRex.Resonance.SelectionRules.Criterion
{
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.SelectionRules;
    using PelneRex.Resonance.Attribute;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using PelneRex.Resonance.Parameter;
    using PelneRex.Shared.DatabaseAccess;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;

    /// <summary>
    /// Defines the public properties of any Criterion class
    /// </summary>
    public interface ICriterion : ISerializor, IValidation, IDataErrorInfo, IValidateDatabaseObjects, IDatabaseObject
    {
        /// <summary>
        /// Gets the attribute.
        /// </summary>
        IAttribute PrincipalAttribute { get; }

        /// <summary>
        /// Gets the table.
        /// </summary>
        DatabaseTable DatabaseTable { get; }	
        /// <summary>
        /// Gets the table.
        /// </summary>
        DatabaseTable AdditionalTableReference { get; }
        /// <summary>
        /// Gets a boolean value indicating whether aggregate filter overrides are loaded
        /// </summary>
        bool HasAggregateFilterOverrides { get; }

        /// <summary>
        /// Holds associations that override aggregate filters; HasAggregateFilterOverrides reports
        /// whether any are loaded.
        /// </summary>
        ObservableCollection<CriterionAssociation> AggregateFilterOverrides { get; set; }

        /// <summary>
        /// True when overrides exist that ApplyAggregageFilterOverrides has not yet applied.
        /// </summary>
        bool IsAggregateFilterOverridesApplicationPending( );
        /// <summary>
        /// Returns a criterion with the overrides applied rather than promising to change this
        /// instance.
        /// </summary>
        ICriterion ApplyAggregageFilterOverrides();
        List<AttributeAggregate> GetAggregateAttributes();

        void SetAggregateFilterOverride(CriteriaListAggregateFilter filter);

        ICriterion Copy();
        /// <summary>
        /// When maintainIDs is true the copy keeps the existing identifiers, so it can stand in for
        /// the source when serialized.
        /// </summary>
        ICriterion Copy(bool maintainIDs);

        /// <summary>
        /// Raised before a criterion is added; PropogateBeforeAdd passes the event on from nested
        /// criteria with its original source.
        /// </summary>
        event AddCriterionEventHandler BeforeAdd;
        void PropogateBeforeAdd( object source, AddCriterionEventArgs args );

        /// <summary>
        /// Determines if this criterion is a direct or indirect decendant of the given criteria list
        /// </summary>
        /// <param name="criteria">
        /// The criteria list to check if this criterion is a descendant of
        /// </param>
        /// <returns>
        /// True if this criterion is a direct or indirect child of the given criteria list
        /// </returns>
        bool IsDecendantOf(ICriteria criteria);

        /// <summary>
        /// This property contains a list of any IParameters that need to be shown as user
        /// configurable meta items.  
        /// </summary>
        /// <remarks>
        /// Interchange parameters should be hidden from this list and everything else added.  
        /// 
        /// You never know when a module might add dynamically resolved parameters.
        /// </remarks>
        ParameterList<IParameter> RuleMetaItems { get; }

        /// <summary>
        /// Gets a boolean value indicating whether this selection rule contains any aggregate
        /// or additional table references which radically change the output SQL that's generated.
        /// </summary>
        bool ContainsJoins { get; }

        /// <summary>
        /// Controls whether the identifier is written when this criterion is serialized.
        /// </summary>
        bool SerializeID { get; set; }

        /// <summary>
        /// Adds every table this criterion references to the given collection, which the caller
        /// owns and may already fill.
        /// </summary>
        void BuildTableCollection(DatabaseTableCollection tables);

        /// <summary>
        /// Selection rules embedded in attributes used by this criterion.
        /// </summary>
        List<SelectionRule> AttributeEmbeddedRules { get; }

        /// <summary>
        /// Clears settings that only apply for one run, so they do not carry into the next
        /// execution.
        /// </summary>
        void ResetRuntimeSettings();

        /// <summary>
        /// Controls whether the selection rule should display in the "sidebar" list of selection rule parts in the UI.
        /// </summary>
        bool IsConfigurable { get; }

        /// <summary>
        /// Gets a tooltip to show on the sidebar for this selection rule part.
        /// </summary>
        string ToolTip { get; }
    }

    /// <summary>
    /// Defines the various dateparts available when performing date range aggregates.  Ie: DatePart.Year
    /// means partition all dates into years: 2007, 2008, 2009.
    /// </summary>
    public enum DatePart
    {
        /// <summary>
        /// Split on second.  Does not repeat for any two dates
        /// </summary>
        Seconds,
        /// <summary>
        /// Split on minute.  Dates may repeat if they occur in the same minute
        /// </summary>
        Minutes,
        /// <summary>
        /// Split on hour.  Dates may repeat if they occur in the same hour
        /// </summary>
        Hours,
        /// <summary>
        /// Split on day.  Dates may repeat if they occur in the same day
        /// </summary>
        Days,
        /// <summary>
        /// Split on day. Ignore any datetime values with a midnight timestamp. Dates may repeat if they occur in the same day
        /// </summary>
        DaysIgnoreTime = 6,
        /// <summary>
        /// Split on month.  Dates may repeat if they occur in the same month
        /// </summary>
        Months = 4,
        /// <summary>
        /// Split on year.  Dates may repeat if they occur in the same year
        /// 
        /// THIS IS NOT THE DEFAULT DATEPART VALUE
        /// </summary>
        Year,

        /// <summary>The month and day of a date, its year left out (anniversaries).</summary>
        MonthDayOnly = 7
    }
}
