using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// One cross-database join of a data sampler (see DataSamplerContext.SetOverallJoinDetails): the
    /// join's hop from a main database table to <see cref="AuxDBTable"/> in the auxiliary database
    /// <see cref="DatabaseID"/>, with the key columns of each side in pair order.
    /// </summary>
    public class DataSamplerJoinDetail
    {
        /// <summary>The auxiliary database's ID.</summary>
        public Guid DatabaseID { get; set; }

        /// <summary>The auxiliary database's objects (sharing the main join list when relational).</summary>
        public DatabaseAdapterObjects DBObjects { get; set; } = null!;

        /// <summary>The auxiliary-side table of the cross-database hop.</summary>
        public DatabaseTable AuxDBTable { get; set; } = null!;

        /// <summary>The main-side join keys, in the order of the join's key pairs.</summary>
        public List<DatabaseColumn> MainDBColumns { get; set; } = new List<DatabaseColumn>();

        /// <summary>The auxiliary-side join keys, paired by position with <see cref="MainDBColumns"/>.</summary>
        public List<DatabaseColumn> AuxDBColumns { get; set; } = new List<DatabaseColumn>();

        /// <summary>
        /// Set when the auxiliary database exports through data management (UseDMForAuxExport with a
        /// DM connection name, and the client has a default import connection); null otherwise.
        /// </summary>
        public EVBEBEXDataExportImportProject? DMProject { get; set; }

        /// <summary>Filters the caller adds for the rows taken from <see cref="AuxDBTable"/>.</summary>
        public List<IDatabaseRule> TransFilters { get; set; } = new List<IDatabaseRule>();
    }
}
