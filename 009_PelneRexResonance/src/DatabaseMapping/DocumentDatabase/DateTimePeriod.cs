namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// The unit of IExecutionContext.GetDateLimitValue's period length.
    /// </summary>
    public enum DateTimePeriod
    {
        Second,
        Minute,
        Hour,
        Day,
        Week,
        Month,
        Year,
    }
}
