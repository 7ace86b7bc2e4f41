namespace PelneRex.Resonance.QueryGenerator
{
    /// <summary>
    /// Behaviours to apply to criteria when they are re-used.
    /// </summary>
    public enum CriteriaOptimisationBehaviour
    {
        /// <summary>
        /// No behaviour.
        /// </summary>
        None,
        /// <summary>
        /// Or.
        /// </summary>
        UnionOrs,
        /// <summary>
        /// Exclude Or.
        /// </summary>
        ExcludeOrs,
        /// <summary>
        /// Apply As Inner
        /// </summary>
        ApplyAsInner
    }
}
