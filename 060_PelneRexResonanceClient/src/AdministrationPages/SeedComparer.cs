/*
 * Orders objects for non-generic sorting. Two seeds compare by the value each returns for the
 * configured attribute, or by name when no attribute is set. Any other pair goes to the default
 * comparer, and the sign is flipped for every direction except ascending.
 */
using System.Collections;
using System.ComponentModel;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Shared.Seeds;

namespace PelneRex.Resonance.Client.AdministrationPages
{
    public class SeedComparer : IComparer
    {
        public IAttribute? Attribute { get; set; }
        public ListSortDirection Direction { get; set; }

        public int Compare(object? x, object? y)
        {
            int comparison;
            if (x is Seed left && y is Seed right)
            {
                if (this.Attribute != null)
                {
                    comparison = Comparer.Default.Compare(left.GetValue(this.Attribute.VersionControlID, this.Attribute.Name, this.Attribute.DatabaseColumnName), right.GetValue(this.Attribute.VersionControlID, this.Attribute.Name, this.Attribute.DatabaseColumnName));
                }
                else
                {
                    comparison = Comparer.Default.Compare(left.Name, right.Name);
                }
            }
            else
            {
                // Pairs with a non-seed or null operand land here, including a seed paired with
                // anything else.
                comparison = Comparer.Default.Compare(x, y);
            }
            // With a descending direction, a comparison of 1 (x greater) returns -1, so x sorts
            // first.
            return this.Direction != ListSortDirection.Ascending ? -comparison : comparison;
        }
    }
}
