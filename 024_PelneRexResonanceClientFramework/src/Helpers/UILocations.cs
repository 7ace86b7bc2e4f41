namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// The exception handling policies that the client's screens hand their errors to.
    /// </summary>
    public static class UILocations
    {
        /// <summary>The policy of errors raised by a screen ("UI Policy").</summary>
        public const string Policy = "UI Policy";
    }
}
