/*
 * Orders two attribute constants by their Value, whether they are passed directly or carried as
 * the Tag of list item view models. A null Value sorts after any non-null one. Ints, doubles and
 * decimals compare numerically, and a mixed double/decimal pair is compared as decimals. Strings
 * compare ordinally, and every other pairing counts as equal.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework.ViewModels;
using System;
using System.Collections;

namespace PelneRex.Resonance.ClientFramework.Comparers {
    public class AttributeConstantComparer : IComparer {
        public int Compare(object x, object y) {
            object a, b;
            if (x is AttributeConstant && y is AttributeConstant) {
                a = (x as AttributeConstant).Value;
                b = (y as AttributeConstant).Value;
            } else if (x is ExtendedListItemViewModel && y is ExtendedListItemViewModel && (x as ExtendedListItemViewModel).Tag is AttributeConstant && (y as ExtendedListItemViewModel).Tag is AttributeConstant) {
                a = ((x as ExtendedListItemViewModel).Tag as AttributeConstant)?.Value;
                b = ((y as ExtendedListItemViewModel).Tag as AttributeConstant)?.Value;
            } else {
                return 0;
            }

            // Nulls go last in an ascending sort: a null and 5 returns 1, while 5 and a null
            // returns -1.
            if (a == null && b != null) {
                return 1;
            } else if (a != null && b == null) {
                return -1;
            } else if (a == null && b == null) {
                return 0;
            }

            // Both sides must have the same numeric type, except for the double/decimal pairs
            // handled below. An int against a double, or a number against a string, reaches the
            // final return 0.
            if (a is int && b is int) {
                return ((int)a).CompareTo((int)b);
            } else if (a is double && b is double) {
                return ((double)a).CompareTo((double)b);
            } else if (a is decimal && b is decimal) {
                return ((decimal)a).CompareTo((decimal)b);
            } else if (a is double && b is decimal) {
                try {
                    // Convert.ToDecimal throws for doubles outside the decimal range or not
                    // finite, and the catch then returns -1.
                    return Convert.ToDecimal((double)a).CompareTo((decimal)b);
                } catch {
                    return -1;
                }
            } else if (a is decimal && b is double) {
                try {
                    return ((decimal)a).CompareTo(Convert.ToDecimal((double)b));
                } catch {
                    return -1;
                }
            } else if (a is string && b is string) {
                // An ordinal comparison is culture-independent and case-sensitive, so "Z" sorts
                // before "a".
                return string.Compare((string)a, (string)b, StringComparison.Ordinal);
            } else {
                return 0;
            }
        }
    }
}
