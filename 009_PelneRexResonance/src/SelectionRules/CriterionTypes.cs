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
