namespace PelneRex.Resonance.Attribute
{
    using System;

    /// <summary>
    /// Bound on the lower end of a range. The explicit values must stay stable because the type is
    /// serializable.
    /// </summary>
    [Serializable()]
    public enum LowerRangeLimit
    {
        NoLowerLimit = 0,

        MoreThan = 1,

        MoreThanOrEqualTo = 2,

        /// <summary>The query generator's name for no lower limit.</summary>
        Undefined = NoLowerLimit
    }
}
