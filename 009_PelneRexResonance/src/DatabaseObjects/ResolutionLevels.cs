using PelneRex.Shared.Serialization;
using System.Linq;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// The session collection of the resolution levels.
    /// </summary>
    public class ResolutionLevels : BaseSerializationCollection<ResolutionLevel>
    {
        /// <summary>The level marked as the default; null when none is.</summary>
        public ResolutionLevel? GetDefault() => this.FirstOrDefault(r => r.IsDefault);

        /// <summary>The level whose default table is the table given (same database and name); null when none is.</summary>
        public ResolutionLevel? GetResolutionLevelForTable(DatabaseTable table) =>
            this.FirstOrDefault(r => r.DefaultTable != null && r.DefaultTable.DatabaseID == table.DatabaseID && r.DefaultTable.TableName == table.TableName);
    }
}
