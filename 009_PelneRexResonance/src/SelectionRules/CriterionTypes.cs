namespace PelneRex.Resonance.SelectionRules
{
    /// <summary>
    /// Signature for handlers raised when a criterion is added.
    /// </summary>
    public delegate void AddCriterionEventHandler(object source, AddCriterionEventArgs args);

    /// <summary>
    /// Logical connective that joins sibling criteria.
    /// </summary>
    public enum AndOr
    {
        And,
        Or
    }

    /// <summary>
    /// Comparison applied by a criterion. The first nine values are plain value comparisons, and
    /// the values from IsWithin onwards work on relative dates.
    /// </summary>
    public enum CriterionOperator
    {
        EqualTo,
        GreaterThan,
        GreaterThanEqualTo,
        LessThan,
        LessThanEqualTo,
        NotEqualTo,
        StartsWith,
        EndsWith,
        Contains,
        /// <summary>
        /// Performs relative date within last/next logic where the user
        /// specifies the number of units, and whether backwards or forwards.
        /// </summary>
        IsWithin,

        /// <summary>
        /// Performs relative date within before logic where the user
        /// specifies the number of units, and whether backwards or forwards,
        /// relative to a date within the same record.
        /// </summary>
        IsWithinBefore,

        /// <summary>
        /// Performs relative date within after logic where the user
        /// specifies the number of units, and whether backwards or forwards, relative
        /// to the insert date of the link.
        ///
        /// Requires a reference date value to be specified.
        /// </summary>
        IsWithinAfter,

        /// <summary>
        /// Performs a date/time match against the audience
        /// </summary>
        UsePreset,
        /// <summary>The chained-iteration gate of a data flow: greater than or equal, the right side a column.</summary>
        GreaterOrEqualImplicitConstants,
        /// <summary>A date within the last N intervals: the count of date parts between it and now is at most N.</summary>
        DatePartComparison,
        /// <summary>Matches any equal value (the re-entry gate): written as "=".</summary>
        EqualsAny,
        /// <summary>Matches no equal value: written as "&lt;&gt;".</summary>
        NotEqualsAny,
        /// <summary>A text match (the file attribute filter: the value contains the other).</summary>
        Like,
        /// <summary>No condition: every row matches.</summary>
        DontCare,

        /// <summary>A date within the last given number of date parts, up to now (the PostgreSQL generator).</summary>
        InTheLast,

        /// <summary>A date that falls on the day after today.</summary>
        Tomorrow,

        /// <summary>A date that falls on the day before today.</summary>
        Yesterday,
    }

    /// <summary>
    /// The plain comparison that the query generator writes for the gate, date-part and any-of
    /// operators; any other operator is written as it stands.
    /// </summary>
    public static class CriterionOperatorExtensions
    {
        public static CriterionOperator AsPlainComparison(this CriterionOperator criterionOperator) => criterionOperator switch
        {
            CriterionOperator.GreaterOrEqualImplicitConstants => CriterionOperator.GreaterThanEqualTo,
            CriterionOperator.DatePartComparison => CriterionOperator.LessThanEqualTo,
            CriterionOperator.EqualsAny => CriterionOperator.EqualTo,
            CriterionOperator.NotEqualsAny => CriterionOperator.NotEqualTo,
            _ => criterionOperator
        };
    }

    /// <summary>
    /// Kind of node in a selection rule tree, from the whole rule down to a single criterion.
    /// </summary>
    public enum CriterionType
    {
        SelectionRule,
        CriteriaList,
        Criterion,
        BasicRule,
        /// <summary>A primary criterion with a linked child criterion (shown as a criteria list).</summary>
        PrimaryWithLinkedChild,
        /// <summary>A link to another table (not configured as a criterion).</summary>
        Link,
        /// <summary>A free SQL query (not configured as a criterion).</summary>
        FreeQuery,
        /// <summary>A nested rule (not configured as a criterion).</summary>
        Rule,
        /// <summary>An attribute used as a criterion (nothing can be dropped inside it).</summary>
        Attribute
    }
}
