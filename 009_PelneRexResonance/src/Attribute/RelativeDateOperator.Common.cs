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
        NoLimit
    }
}
