using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Shared.Seeds
{
    /// <summary>
    /// A seed record: a made-up contact whose values are added to an export so that the sender
    /// receives a copy of what the real contacts receive.
    /// </summary>
    public class Seed
    {
        public List<SeedValue> Values { get; set; } = new List<SeedValue>();

        /// <summary>
        /// The seed's name, which seed lists sort by when no attribute is chosen.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Whether the seed holds a value for the attribute: matched on the attribute's version
        /// control ID when both sides have one, else on its name or database column name (case
        /// ignored).
        /// </summary>
        public bool ContainsAttribute(Guid? versionControlID, string name, string databaseColumnName = null)
        {
            return Find(versionControlID, name, databaseColumnName) != null;
        }

        /// <summary>
        /// The seed's value for the attribute, matched as ContainsAttribute matches it: the current
        /// value, or the attribute's default when the current value is null; null when the seed
        /// has no such attribute.
        /// </summary>
        public object GetValue(Guid? versionControlID, string name, string databaseColumnName = null)
        {
            var value = Find(versionControlID, name, databaseColumnName);
            if (value == null)
            {
                return null;
            }
            return value.CurrentValue ?? value.Attribute?.DefaultValue;
        }

        /// <summary>
        /// Whether the seed holds a value for the attribute (by version control ID, name or
        /// database column name).
        /// </summary>
        public bool ContainsAttribute(PelneRex.Resonance.Attribute.IAttribute attribute)
        {
            return attribute != null && ContainsAttribute(attribute.VersionControlID, attribute.Name, attribute.DatabaseColumnName);
        }

        /// <summary>
        /// The seed's value for the attribute, as GetValue by ID and names gives it.
        /// </summary>
        public object GetValue(PelneRex.Resonance.Attribute.IAttribute attribute)
        {
            return attribute == null ? null : GetValue(attribute.VersionControlID, attribute.Name, attribute.DatabaseColumnName);
        }

        /// <summary>
        /// A copy whose values can be changed without changing this seed.
        /// </summary>
        internal Seed Copy()
        {
            return new Seed
            {
                Name = Name,
                Values = Values.Select(v => new SeedValue { Attribute = v?.Attribute, CurrentValue = v?.CurrentValue }).ToList()
            };
        }

        private SeedValue Find(Guid? versionControlID, string name, string databaseColumnName)
        {
            var withAttribute = Values.Where(v => v?.Attribute?.Attribute != null).ToList();
            if (versionControlID.HasValue)
            {
                var byID = withAttribute.FirstOrDefault(v => v.Attribute.Attribute.VersionControlID == versionControlID);
                if (byID != null)
                {
                    return byID;
                }
            }
            return withAttribute.FirstOrDefault(v => Matches(v.Attribute.Attribute.Name, name)
                || Matches(v.Attribute.Attribute.DatabaseColumnName, name)
                || (databaseColumnName != null && Matches(v.Attribute.Attribute.DatabaseColumnName, databaseColumnName)));
        }

        private static bool Matches(string left, string right)
        {
            return !string.IsNullOrEmpty(left) && string.Equals(left, right, StringComparison.OrdinalIgnoreCase);
        }
    }
}
