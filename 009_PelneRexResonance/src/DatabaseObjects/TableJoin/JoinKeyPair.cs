using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.DatabaseObjects.TableJoin
{
    /// <summary>
    /// One equality of a simple join: <see cref="JoinKey1"/> (a column of Table1) equals
    /// <see cref="JoinKey2"/> (a column of Table2).
    /// </summary>
    [Serializable]
    public class JoinKeyPair
    {
        public JoinKeyPair()
        {
        }

        public JoinKeyPair(DatabaseColumn joinKey1, DatabaseColumn joinKey2)
        {
            JoinKey1 = joinKey1;
            JoinKey2 = joinKey2;
        }

        [SerializorProperty("k1")]
        public DatabaseColumn? JoinKey1 { get; set; }

        [SerializorProperty("k2")]
        public DatabaseColumn? JoinKey2 { get; set; }
    }
}
