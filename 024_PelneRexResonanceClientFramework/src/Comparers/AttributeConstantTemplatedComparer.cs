/*
 * Wraps the non-generic AttributeConstantComparer as an IComparer<AttributeConstant>, forwarding
 * every comparison to one inner instance.
 */
using PelneRex.Resonance.Attribute;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework.Comparers {
    public class AttributeConstantTemplatedComparer : IComparer<AttributeConstant> {
        private readonly AttributeConstantComparer _innerComparer = new AttributeConstantComparer();

        public int Compare(AttributeConstant x, AttributeConstant y) {
            return _innerComparer.Compare(x, y);
        }
    }
}
