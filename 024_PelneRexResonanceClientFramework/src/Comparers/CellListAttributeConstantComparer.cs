/*
 * Orders attribute constants so that the "Any value" row comes first. That row is recognised by
 * the Name "Any value" together with the string Value "Any", and two such rows compare equal.
 * Other constant pairs use AttributeConstantComparer, and anything that is not a pair of constants
 * goes to Comparer.Default.
 */
using PelneRex.Resonance.Attribute;
using System.Collections;

namespace PelneRex.Resonance.ClientFramework.Comparers {
    public class CellListAttributeConstantComparer : IComparer {
        private readonly AttributeConstantComparer _fallbackComparer = new AttributeConstantComparer();

        public int Compare(object x, object y) {
            if (x is AttributeConstant ac1 && y is AttributeConstant ac2) {
                // A constant named "Any value" counts as the special row only when its Value is
                // also the string "Any".
                if (ac1.Name == "Any value" && ac1.Value is string && (string)ac1.Value == "Any") {
                    // First item is "Any value" row.
                    if (ac2.Name == "Any value" && ac2.Value is string && (string)ac2.Value == "Any") {
                        // Second item is also "Any value" row.
                        return 0;
                    }
                    return -1;
                } else if (ac2.Name == "Any value" && ac2.Value is string && (string)ac2.Value == "Any") {
                    // Second item is "Any value" row.
                    return 1;
                }

                return _fallbackComparer.Compare(ac1, ac2);
            } else {
                // Comparer.Default needs the operands to implement IComparable and throws
                // ArgumentException when they don't.
                return Comparer.Default.Compare(x, y);
            }
        }
    }
}
