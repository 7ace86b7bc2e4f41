using PelneRex.Resonance.Attribute;
using System;

namespace PelneRex.Resonance.DatabaseObjects.TableJoin
{
    /// <summary>
    /// A fixed condition added to a simple join: <see cref="Column"/> equals <see cref="Constant"/>
    /// (written by QueryGeneratorSQLBase.AndSimpleJoinsString).
    /// </summary>
    [Serializable]
    public class JoinKeyConstant
    {
        public DatabaseColumn? Column { get; set; }

        public AttributeConstant? Constant { get; set; }
    }
}
