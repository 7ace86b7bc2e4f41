using PelneRex.Shared.ClientAccess;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Source of the attributes
    /// </summary>
    public enum CALSource
    {
        /// <summary>
        /// Source of the attribute is attributes
        /// </summary>
        Attributes,
        /// <summary>
        /// Source of the attribute is NoSQL
        /// </summary>
        NoSQLDefinition
    }
}
