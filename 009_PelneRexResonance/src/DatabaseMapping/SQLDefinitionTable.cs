using System;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// A table nested in an SQL definition (under the definition or under another nested table).
    /// </summary>
    [Serializable]
    public class SQLDefinitionTable : SQLDefinitionTableBase
    {
        public override Type GetParentCollectionType() => typeof(SQLDatabaseDefinitions);
    }
}
