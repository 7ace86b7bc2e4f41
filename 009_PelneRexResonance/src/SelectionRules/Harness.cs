using System;

namespace PelneRex.Resonance.SelectionRules
{
    /// <summary>
    /// Markers for the test harness generator.
    /// </summary>
    public static class Harness
    {
        /// <summary>The harness generator writes no test call for a method marked with this.</summary>
        [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor, AllowMultiple = false)]
        public sealed class NoGenerateAttribute : System.Attribute
        {
        }
    }
}
