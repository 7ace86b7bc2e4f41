namespace PelneRex.Resonance.Attribute
{
    using System;

    /// <summary>
    /// Position of a date limit relative to the current time.
    /// </summary>
    public enum RelativeDateOperator
    {
        BeforeNow,
        Now,
        AfterNow,
        NoLimit,

        // The names the client's band editor uses for the same limits.
        MinusDateInterval = BeforeNow,
        NowPlusDateInterval = AfterNow,
        Whenever = NoLimit
    }
}
