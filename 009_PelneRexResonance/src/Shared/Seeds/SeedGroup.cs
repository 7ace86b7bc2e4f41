using Newtonsoft.Json;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Shared.Seeds
{
    /// <summary>
    /// A named group of seed records, kept in the SeedGroups collection. The records are stored as
    /// text, one cell a seed attribute, and are read back typed by each attribute's data type.
    /// GroupOverrides replace, for every seed of the group, the value of the attribute whose
    /// database column has the override's name; they are set where the group is used.
    /// </summary>
    public class SeedGroup : SerializationCollectionItem
    {
        /// <summary>
        /// The longest override value a seed may be sent with.
        /// </summary>
        public const int MaximumOverrideValueLength = 100;

        private List<IAttribute> _seedAttributes = new List<IAttribute>();
        private List<List<string>> _rows = new List<List<string>>();

        public override Type GetParentCollectionType()
        {
            return typeof(SeedGroups);
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return depObj is IAttribute attribute && _seedAttributes.Any(a => a != null && a.ID == attribute.ID);
        }

        /// <summary>
        /// The attributes each seed record gives a value for, in column order.
        /// </summary>
        [SerializorProperty("sAtts", IsDynamic = true)]
        public List<IAttribute> SeedAttributes
        {
            get { return _seedAttributes; }
            set
            {
                _seedAttributes = value ?? new List<IAttribute>();
                RaisePropertyChanged("SeedAttributes");
            }
        }

        /// <summary>
        /// Stored form of the records: a JSON array of rows, each an array of cell texts in the
        /// order of SeedAttributes.
        /// </summary>
        [SerializorProperty("sRows")]
        public string SeedRows
        {
            get { return JsonConvert.SerializeObject(_rows); }
            set
            {
                _rows = string.IsNullOrEmpty(value)
                    ? new List<List<string>>()
                    : JsonConvert.DeserializeObject<List<List<string>>>(value) ?? new List<List<string>>();
                RaisePropertyChanged("SeedRows");
            }
        }

        /// <summary>
        /// Adds a record; cells are the values' text, one for each seed attribute.
        /// </summary>
        public void AddSeedRow(IEnumerable<string> cells)
        {
            _rows.Add(cells.ToList());
            PropogateEditStatus();
        }

        /// <summary>
        /// Values set for every seed of the group when the seeds are read.
        /// </summary>
        [SerializorProperty("gOvr", PropogateSaveStatus = true)]
        public List<SeedOverrideValue> GroupOverrides { get; set; } = new List<SeedOverrideValue>();

        /// <summary>
        /// A copy with the same ID, name, attributes and records and a copy of the overrides, so
        /// the copy's overrides can be changed for one output.
        /// </summary>
        public SeedGroup Clone()
        {
            var copy = new SeedGroup
            {
                ID = ID,
                VersionControlID = VersionControlID,
                Name = Name,
                Description = Description,
                _seedAttributes = new List<IAttribute>(_seedAttributes),
                _rows = _rows.Select(r => new List<string>(r)).ToList()
            };
            copy.GroupOverrides = GroupOverrides
                .Select(o => new SeedOverrideValue { AttributeDatabaseName = o.AttributeDatabaseName, OverrideValue = o.OverrideValue })
                .ToList();
            return copy;
        }

        /// <summary>
        /// The group's records as seeds: each cell parsed by its attribute's data type (a cell
        /// that does not parse stays text, a missing cell is null), then the overrides applied.
        /// </summary>
        public virtual List<Seed> GetSeeds(IEnumerable<SeedOverrideValue> overrides)
        {
            var overrideList = (overrides ?? Enumerable.Empty<SeedOverrideValue>()).Where(o => o != null).ToList();
            var seeds = new List<Seed>();
            foreach (var row in _rows)
            {
                var seed = new Seed();
                for (int i = 0; i < _seedAttributes.Count; i++)
                {
                    var attribute = _seedAttributes[i];
                    if (attribute == null)
                    {
                        continue;
                    }
                    var text = i < row.Count ? row[i] : null;
                    object value = null;
                    if (text != null && !SeedValueText.TryParse(attribute.DataType, text, out value))
                    {
                        value = text;
                    }
                    seed.Values.Add(new SeedValue
                    {
                        Attribute = new SeedAttribute { Attribute = attribute },
                        CurrentValue = value
                    });
                }
                seeds.Add(ApplyOverrides(seed, overrideList));
            }
            return seeds;
        }

        /// <summary>
        /// Sets, on the seed, each override's value on the attribute whose database column has
        /// the override's name (case ignored); overrides naming no attribute of the seed are skipped.
        /// </summary>
        protected static Seed ApplyOverrides(Seed seed, IEnumerable<SeedOverrideValue> overrides)
        {
            foreach (var groupOverride in (overrides ?? Enumerable.Empty<SeedOverrideValue>()).Where(o => o != null))
            {
                var target = seed.Values.FirstOrDefault(v => v?.Attribute?.Attribute != null
                    && string.Equals(v.Attribute.Attribute.DatabaseColumnName, groupOverride.AttributeDatabaseName, StringComparison.OrdinalIgnoreCase));
                if (target != null)
                {
                    target.CurrentValue = groupOverride.OverrideValue;
                }
            }
            return seed;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                if (GroupOverrides.Any(o => (o.OverrideValue?.ToString()?.Length ?? 0) > MaximumOverrideValueLength))
                {
                    issues.Add(PelneRex.Shared.Validation.Globalization.ValidationIssue.AtLeastOneSeedHasAnOverrideValueThatIsGreaterThan100Characters);
                }
                return issues;
            }
        }
    }
}
