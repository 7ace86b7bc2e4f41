namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// Represents IFulfillmentState.
    /// </summary>
    public interface IFulfillmentState : IFulfillmentMetric
    {
        /// <summary>
        /// Gets or sets StateType.
        /// </summary>
        eFulfillmentStateType StateType { get; set; }

        /// <summary>
        /// Gets or sets DBFieldName.
        /// </summary>
        string DBFieldName { get; set; }

        /// <summary>
        /// Gets or sets DaysLifespan.
        /// </summary>
        int DaysLifespan { get; set; }

        /// <summary>
        /// Finds the state whose DBFieldName matches the given name.
        /// </summary>
        IFulfillmentState GetStateOnDBName(string dbFieldName);
    }
}
