namespace PelneRex.Resonance.ClientFramework.Charting
{
    /// <summary>
    /// How a chart point's value compares with the point before it.
    /// </summary>
    public enum ValueDifference
    {
        Equal,
        Increased,
        Decreased,
    }
}
