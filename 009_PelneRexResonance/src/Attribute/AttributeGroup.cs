using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// The attributes a sampler or export selects, at one resolution level (one row per
    /// resolution key). Tables listed in <see cref="OuterJoinTables"/> are joined so that rows
    /// without a match there are kept.
    /// </summary>
    [Serializable]
    public class AttributeGroup : SerializorBase, IEnumerable<IAttribute>
    {
        private List<IAttribute> _attributes = new List<IAttribute>();
        private ResolutionLevel? _resolutionLevel;

        public AttributeGroup()
        {
        }

        public AttributeGroup(ResolutionLevel resolutionLevel)
        {
            _resolutionLevel = resolutionLevel;
        }

        public AttributeGroup(string name, ResolutionLevel resolutionLevel)
            : this(resolutionLevel)
        {
            Name = name;
        }

        [SerializorProperty("rl")]
        public ResolutionLevel ResolutionLevel
        {
            get { return _resolutionLevel!; }
            set
            {
                _resolutionLevel = value;
                RaisePropertyChanged("ResolutionLevel");
            }
        }

        /// <summary>A key column of another database that the group resolves through instead of the resolution key.</summary>
        [SerializorProperty("rko")]
        public DatabaseColumn? ResolutionKeyOverride { get; set; }

        [SerializorProperty("atts")]
        public List<IAttribute> Attributes
        {
            get { return _attributes; }
            set { _attributes = value ?? new List<IAttribute>(); }
        }

        public List<DatabaseTable> OuterJoinTables { get; set; } = new List<DatabaseTable>();

        public int Count => _attributes.Count;

        /// <summary>True when the attribute's table is one of <see cref="OuterJoinTables"/> (by name, without case).</summary>
        public bool IsOuterJoinRequired(IAttribute attribute)
        {
            return attribute.DatabaseTable != null &&
                   OuterJoinTables.Any(t => string.Equals(t.TableName, attribute.DatabaseTable.TableName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// True when reading the attributes at the group's resolution gives more than one row for a key: an
        /// attribute's table joins to the resolution table with many rows to one of it (one to many or many to many).
        /// </summary>
        public bool AreDuplicateValuesCreated(TableJoinList joins)
        {
            if (ResolutionLevel?.DefaultTable == null || joins == null)
            {
                return false;
            }
            foreach (IAttribute attribute in _attributes)
            {
                ITableJoin? join = attribute.GetJoin(ResolutionLevel, joins);
                if (join == null)
                {
                    continue;
                }
                JoinCardinality cardinality = join.GetRelativeCardinality(ResolutionLevel.DefaultTable);
                if (cardinality == JoinCardinality.OneToMany || cardinality == JoinCardinality.ManyToMany)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Whether Add takes an attribute the group already holds a second time.</summary>
        public bool AreDuplicateAttributesAllowed { get; set; }

        public void Add(IAttribute attribute)
        {
            if (!AreDuplicateAttributesAllowed && _attributes.Contains(attribute))
            {
                return;
            }
            _attributes.Add(attribute);
            PropogateEditStatus("Attributes");
        }

        public bool Remove(IAttribute attribute)
        {
            bool removed = _attributes.Remove(attribute);
            if (removed)
            {
                PropogateEditStatus("Attributes");
            }
            return removed;
        }

        /// <summary>Removes the attribute of that name (compared without case); false when there is none.</summary>
        public bool Remove(string name)
        {
            var attribute = Item(name);
            return attribute != null && Remove(attribute);
        }

        public void Clear()
        {
            _attributes.Clear();
            PropogateEditStatus("Attributes");
        }

        /// <summary>The attribute of that name (compared without case), or null.</summary>
        public IAttribute Item(string name)
        {
            return _attributes.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase))!;
        }

        /// <summary>The attribute whose database column has that name (compared without case), or null.</summary>
        public IAttribute GetAttributeonDatabaseColumnName(string columnName)
        {
            return _attributes.FirstOrDefault(a => string.Equals(a.DatabaseColumnName, columnName, StringComparison.OrdinalIgnoreCase))!;
        }

        /// <summary>The column attribute on that table and column (names compared without case), or null.</summary>
        public AttributeColumn? GetColumnAttribute(string tableName, string columnName)
        {
            return _attributes.OfType<AttributeColumn>().FirstOrDefault(a =>
                string.Equals(a.Column.TableName, tableName, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(a.Column.ColumnName, columnName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The column attribute on a column of that name, in any table (compared without case), or null.</summary>
        public AttributeColumn? GetColumnAttribute(string columnName)
        {
            return _attributes.OfType<AttributeColumn>().FirstOrDefault(a =>
                string.Equals(a.Column.ColumnName, columnName, StringComparison.OrdinalIgnoreCase));
        }

        public bool ContainsAtrribute(IAttribute attribute, IQueryGenerator queryGenerator, bool enableDebugTrace)
        {
            return ContainsAtrribute(attribute, queryGenerator, out _, enableDebugTrace);
        }

        /// <summary>
        /// True when the group holds the attribute itself, one with its ID, or one that the
        /// generator writes as the same expression; <paramref name="found"/> is the group's attribute.
        /// </summary>
        public bool ContainsAtrribute(IAttribute attribute, IQueryGenerator queryGenerator, out IAttribute? found, bool enableDebugTrace)
        {
            found = _attributes.FirstOrDefault(a => ReferenceEquals(a, attribute) || a.ID == attribute.ID);
            if (found == null && attribute.IsDatabaseColumn)
            {
                string name = attribute.DatabaseName(string.Empty, queryGenerator);
                found = _attributes.FirstOrDefault(a => a.IsDatabaseColumn &&
                                                        string.Equals(a.DatabaseName(string.Empty, queryGenerator), name, StringComparison.OrdinalIgnoreCase) &&
                                                        string.Equals(a.DatabaseTable?.TableName, attribute.DatabaseTable?.TableName, StringComparison.OrdinalIgnoreCase));
            }
            if (enableDebugTrace)
            {
                LoggerHelper.Log($"AttributeGroup '{Name}': attribute '{attribute.Name}' {(found == null ? "not found" : "found as '" + found.Name + "'")}", TraceEventType.Verbose);
            }
            return found != null;
        }

        /// <summary>True when an attribute has that name or that database column name (compared without case).</summary>
        public bool Exists(string name)
        {
            return _attributes.Any(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase) ||
                                        string.Equals(a.DatabaseColumnName, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// True when an attribute of the group is written under the same database name as the given one,
        /// so selecting both would give two columns of one name.
        /// </summary>
        public bool ContainsAttributeWithDatabaseName(IAttribute attribute, IQueryGenerator queryGenerator)
        {
            return _attributes.Any(a => string.Equals(a.DatabaseColumnName, attribute.DatabaseColumnName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A new group at the same resolution level holding the same attributes and outer joins.</summary>
        public AttributeGroup Copy()
        {
            return new AttributeGroup(Name, _resolutionLevel!)
            {
                _attributes = new List<IAttribute>(_attributes),
                OuterJoinTables = new List<DatabaseTable>(OuterJoinTables),
                ResolutionKeyOverride = ResolutionKeyOverride,
                AreDuplicateAttributesAllowed = AreDuplicateAttributesAllowed,
            };
        }

        public IEnumerator<IAttribute> GetEnumerator() => _attributes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _attributes.GetEnumerator();
    }
}
