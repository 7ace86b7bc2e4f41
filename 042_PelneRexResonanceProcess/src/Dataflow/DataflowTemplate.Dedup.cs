/*
 * Holds the audience's deduplication settings: the rule, the priority attribute and an optional
 * key that replaces the resolution key. It also derives the resolution level used for output from
 * them. Each setter returns early when the value is unchanged, so notifications and block events
 * fire once per real change. Setting ResolutionKeyOverride recomputes
 * IsExternalResolutionKeyOverride against the stored output definition, then tells each initial
 * process block that the resolution key changed. SilentSetResultionKeyOverride sends the same
 * block notice but leaves the flag and the property-changed event alone. DefaultResolutionLevel
 * returns a copy of the definition's resolution level when an override is set, never an edited
 * original.
 */
using System;
using System.Linq;

using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow
{
    public partial class DataflowTemplate
    {
        private DataSampler.eDeduplicationRule _deduplicationRule;
        private IAttribute _deduplicationPriorityField;
        /// <summary>
        /// Null means DefaultResolutionLevel returns the definition's own resolution level
        /// untouched.
        /// </summary>
        private DatabaseKey _resolutionKeyOverride;

        [SerializorProperty("dr")]
        public DataSampler.eDeduplicationRule DeduplicationRule
        {
            get { return _deduplicationRule; }

            set
            {
                if (value == _deduplicationRule)
                {
                    return;
                }

                _deduplicationRule = value;
                this.RaisePropertyChanged("DeduplicationRule");
            }
        }

        [SerializorProperty("dp", IsDynamic = true)]
        public IAttribute DeduplicationPriorityField
        {
            get { return _deduplicationPriorityField; }

            set
            {
                if (value == _deduplicationPriorityField)
                {
                    return;
                }

                _deduplicationPriorityField = value;
                this.RaisePropertyChanged("DeduplicationPriorityField");
            }
        }

        public DatabaseKey ResolutionKeyOverride
        {
            get
            {
                return _resolutionKeyOverride;
            }
            set
            {
                if (value == _resolutionKeyOverride)
                {
                    return;
                }

                _resolutionKeyOverride = value;
                // True only when an override is set, the stored definition's resolution table
                // exists and lacks the override's column, and some definition key attribute has
                // that column name, ignoring case. Example: override column "CustId" is absent
                // from the table and a key attribute is named "custid", so the flag is true; if
                // the table had "CustId", it would be false. The code reads _outputDefinition, so
                // an embedded-audience definition is not consulted.
                this.IsExternalResolutionKeyOverride = _resolutionKeyOverride != null
                    && this._outputDefinition?.ResolutionLevel?.DefaultTable != null
                    && this._outputDefinition.ResolutionLevel.DefaultTable.GetColumn(_resolutionKeyOverride.DatabaseColumnName) == null
                    && this._outputDefinition.KeyAttributes != null
                    && this._outputDefinition.KeyAttributes.Any(i => i.DatabaseColumnName != null && i.DatabaseColumnName.Equals(_resolutionKeyOverride.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase));
                // Through the RaisePropertyChanged override in DataflowTemplate.cs, this name also
                // triggers ValidationStateChanged.
                this.RaisePropertyChanged("ResolutionKeyOverride");
                if (IntialProcessBlocks != null)
                {
                    // False marks this as a key change, not a complete definition change.
                    foreach (var iBlock in IntialProcessBlocks)
                    {
                        ((ProcessBlock.IBlockDataflow)iBlock).RaiseResolutionKeyChangeEvent(false);
                    }
                }
            }
        }

        /// <summary>
        /// Persisted under "xrko" in PropertiesXML and reset to false before each load.
        /// </summary>
        public bool IsExternalResolutionKeyOverride { get; set; }

        /// Set the resolution key override without reevaluating the IsExternalResolutionKeyOverride value.
        internal void SilentSetResultionKeyOverride(DatabaseKey value)
        {
            // Used by UpdateFromSessionObjects: the flag keeps its loaded value and no
            // property-changed event or validation refresh is raised.
            if (value == _resolutionKeyOverride)
            {
                return;
            }
            _resolutionKeyOverride = value;
            if (IntialProcessBlocks != null)
            {
                foreach (var iBlock in IntialProcessBlocks)
                {
                    ((ProcessBlock.IBlockDataflow)iBlock).RaiseResolutionKeyChangeEvent(false);
                }
            }
        }

        public ResolutionLevel DefaultResolutionLevel
        {
            get
            {
                // Without an override, the definition's level is returned as is, or null when
                // there is no definition.
                if (_resolutionKeyOverride == null)
                {
                    if (this.OutputDefinition == null)
                    {
                        return null;
                    }
                    return this.OutputDefinition.OutputAttributeGroup.ResolutionLevel;
                }
                else
                {
                    // Copied so the changes below don't touch a level other definitions may share.
                    var newRL = this.OutputDefinition.OutputAttributeGroup.ResolutionLevel.Copy();
                    // The override column is missing from the source table, so the key falls back
                    // to the table's primary key. Example: with primary key "Id", the copy's
                    // ResolutionKey becomes that column and its Name becomes "Id".
                    if (SourceTable.GetColumn(_resolutionKeyOverride.DatabaseColumnName) == null)
                    {
                        if (SourceTable.PrimaryKeyColumn != null)
                        {
                            // we didn't set ResolutionDatabaseKey because this resolution level may be shared and we don't want to modify the definition.
                            newRL.ResolutionDatabaseKey = null;
                            newRL.ResolutionKey = SourceTable.PrimaryKeyColumn;
                            newRL.Name = SourceTable.PrimaryKey;
                            return newRL;
                        }
                        else
                        {
                            // Without a primary key the override is ignored and the definition's
                            // own level is returned.
                            return this.OutputDefinition?.OutputAttributeGroup?.ResolutionLevel;
                        }
                    }
                    // The override column exists in the table, so the copy is keyed and named by
                    // the override.
                    newRL.ResolutionDatabaseKey = _resolutionKeyOverride;
                    newRL.Name = _resolutionKeyOverride.Name;
                    return newRL;
                }
            }
        }

        /// <summary>
        /// Read through OutputDefinition, so an embedded-only template gets the embedded
        /// resolution's table.
        /// </summary>
        public DatabaseTable SourceTable
        {
            get { return OutputDefinition.OutputAttributeGroup.ResolutionLevel.DefaultTable; }
        }

        /// <summary>
        /// No initial block means nothing can produce duplicates, so true; otherwise the first
        /// block decides.
        /// </summary>
        public bool AreOutputsUniqueOnResolutionKey()
        {
            if (IntialProcessBlock == null)
            {
                return true;
            }
            return ((ProcessBlock.IBlockDataflow)IntialProcessBlock).AreOutputsUniqueOnResolutionKey();
        }
    }
}
