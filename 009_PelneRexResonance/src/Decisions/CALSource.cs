using PelneRex.Shared.ClientAccess;
using PelneRex.Resonance.SendControl;
using PelneRex.Resonance.Sequencer;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared.Configuration.Statistics.Definitions;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Order;
using PelneRex.Plugins.ErrorCodes;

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
