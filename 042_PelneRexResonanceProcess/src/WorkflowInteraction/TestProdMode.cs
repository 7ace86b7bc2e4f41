using System.ComponentModel;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Specifies the kind of execution that should be performed, production, test or both.
    /// </summary>
    public enum TestProdMode
    {
        /// <summary>
        /// Description text matches member names, including the spelling of TestAndProdiction.
        /// </summary>
        [Description("ProductionOnly")]
        ProductionOnly,
        [Description("TestAndProdiction")]
        TestAndProdiction,
        [Description("TestOnly")]
        TestOnly,
    }
}
