using System;
using PelneRex.Resonance.DatabaseMapping;

namespace PelneRex.Resonance
{
    /// <summary>
    /// A request to test a client's database connections: which kind of connection, and the
    /// database when the kind has several (an auxiliary database).
    /// </summary>
    [Serializable]
    public class ValidateDatabaseArgs
    {
        public ValidateDatabaseType ValidationType { get; set; }

        public Guid? DatabaseID { get; set; }
    }
}
