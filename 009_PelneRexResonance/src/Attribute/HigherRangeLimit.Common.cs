namespace PelneRex.Resonance.Attribute
{
    using System;

    /// <summary>
    /// Bound on the upper end of a range. The explicit values must stay stable because the type is
    /// serializable.
    /// </summary>
    [Serializable()]
    public enum HigherRangeLimit
    {
        NoHigherLimit = 0,

        LessThan = 1,

        LessThanOrEqualTo = 2,

        /// <summary>The query generator's name for no higher limit.</summary>
        Undefined = NoHigherLimit
    }
}
