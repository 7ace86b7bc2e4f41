namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Used for setting First Monday of Month recurring.
    /// </summary>
    public enum eNthDayInMonth
    {
        /// <summary>
        /// Zero-based: First is 0. Last is 4, so Last is not "fifth".
        /// </summary>
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
        Last = 4,
    }
}
