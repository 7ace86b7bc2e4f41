using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// The result of testing a document database connection (IDocumentDatabaseConnector.Validate).
    /// </summary>
    [Serializable]
    public class ValidationResult
    {
        public bool IsValid { get; set; }

        /// <summary>What went wrong, when IsValid is false.</summary>
        public string? Messages { get; set; }
    }
}
