using System.Data;
using System.Data.Common;

namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// Fills data sets from a DatabaseAgentCommand's reader (DatabaseAccessBase.AddDataTable).
    /// </summary>
    public class DatabaseAgentDbDataAdapter : DbDataAdapter, IDbDataAdapter
    {
        /// <summary>Set from the IDbCommand that DatabaseAccessAgent hands in.</summary>
        public new IDbCommand? SelectCommand
        {
            get => base.SelectCommand;
            set => base.SelectCommand = (DbCommand?)value;
        }
    }
}
