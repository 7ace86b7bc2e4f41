using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Describes the possible period operators (not used any more)
    /// </summary>
    public enum DecisionAttributeDatePeriodOperator
    {
        /// <summary>
        /// Rule is passed if on a given date none happened within a given period
        /// </summary>
        NoneWithin,
        /// <summary>
        /// Rule is passed if on a given date received after a given period
        /// </summary>
        After,
        /// <summary>
        /// Rule is passed if on a given date received before a given period
        /// </summary>
        Before,
        /// <summary>
        /// No period: offered only with InTheFuture (ValidPeriodOperatorConverter)
        /// </summary>
        None
    }
}
