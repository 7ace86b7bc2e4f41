using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseAgent
{
    /// <summary>
    /// The database agent's answer to a catalog request (DatabaseAgentClient.GetCatalogList): the
    /// tables and views of one schema, each with its columns when the columns were asked for.
    /// </summary>
    [Serializable]
    public class AgentCatalog : SerializorBase
    {
        [SerializorProperty("tables")]
        public List<DatabaseTable> Tables { get; set; } = new List<DatabaseTable>();
    }
}
