/*
 * Chooses which audience definition drives the template. Normally this is the stored output
 * definition. When the template is an embedded audience with a resolution level, it is a
 * definition built from that level's table keys instead. Changes to the definition, the embedded
 * flag or the embedded resolution all lead to ResetAudienceDefinition or an inline copy of its
 * steps. Those steps may clear a resolution key override that no longer fits, then tell each
 * initial block to refresh its attributes and resolution key. A change counts as complete only
 * outside deserialization, when both old and new IDs exist and differ. The serialized properties
 * carry Order values 0 to 3.
 */
using System;
using System.Linq;

using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow
{
    public partial class DataflowTemplate
    {
        /// <summary>
        /// The stored definition. SysAudienceDefinition returns it even in embedded mode, when
        /// OutputDefinition returns something else.
        /// </summary>
        private DataflowTemplateDefinition _outputDefinition;
        private bool _isEmbeddedAudienceOnly;
        private ResolutionLevel _embeddedAudienceResolution;
        /// <summary>
        /// Cached built definition. It is cleared when the embedded resolution changes or embedded
        /// mode is switched off, and rebuilt lazily by the OutputDefinition getter.
        /// </summary>
        private DataflowTemplateDefinition _embeddedAudienceDefinition;

        [SerializorProperty("od", IsUpdatableFromSession = true, Order = 0)]
        public DataflowTemplateDefinition SysAudienceDefinition
        {
            get
            {
                return _outputDefinition;
            }
            set
            {
                // This setter writes the field directly: it skips the embedded-mode guard and the
                // OutputDefinition change event, and never counts as a complete change, so an
                // override is not cleared here.
                if (value == _outputDefinition)
                {
                    return;
                }
                _outputDefinition = value;
                this.ResetAudienceDefinition(isCompleteDefinitionChange: false);
            }
        }

        public DataflowTemplateDefinition OutputDefinition
        {
            get
            {
                if (_isEmbeddedAudienceOnly && _embeddedAudienceResolution != null)
                {
                    if (_embeddedAudienceDefinition == null)
                    {
                        _embeddedAudienceDefinition = new DataflowTemplateDefinition();
                        // Example: table primary key "Id" and resolution key "CustId" give two key
                        // attributes, Id then CustId. If the resolution key is "Id", only one is
                        // added. Without a primary key, the resolution key alone is the key.
                        if (_embeddedAudienceResolution.DefaultTable.PrimaryKeyColumn != null)
                        {
                            _embeddedAudienceDefinition.AddKeyAttribute(new AttributeColumn(_embeddedAudienceResolution.DefaultTable.PrimaryKeyColumn));
                            if (_embeddedAudienceResolution.ResolutionKey.ColumnName != _embeddedAudienceResolution.DefaultTable.PrimaryKey)
                            {
                                _embeddedAudienceDefinition.AddKeyAttribute(new AttributeColumn(_embeddedAudienceResolution.ResolutionKey));
                            }
                        }
                        else
                        {
                            _embeddedAudienceDefinition.AddKeyAttribute(new AttributeColumn(_embeddedAudienceResolution.ResolutionKey));
                        }
                    }
                    // Name and level are reassigned on every read, including cached reads, so they
                    // track the current embedded resolution.
                    _embeddedAudienceDefinition.Name = "Embedded audience definition - " + _embeddedAudienceResolution.Name;
                    _embeddedAudienceDefinition.ResolutionLevel = _embeddedAudienceResolution;
                    return _embeddedAudienceDefinition;
                }
                return _outputDefinition;
            }
            set
            {
                if (value == _outputDefinition)
                {
                    return;
                }
                // Ignored in active embedded mode, because the getter would keep returning the
                // built definition anyway.
                if (_isEmbeddedAudienceOnly && _embeddedAudienceResolution != null)
                {
                    return;
                }

                Guid? oldOD = null;
                Guid? newOD = null;

                if (_outputDefinition != null)
                {
                    oldOD = _outputDefinition.ID;
                }
                _outputDefinition = value;
                if (_outputDefinition != null)
                {
                    newOD = _outputDefinition.ID;
                }

                RaisePropertyChanged("OutputDefinition");
                this.ValidationStateChanged();
                // Example: replacing definition A with B outside loading gives true. A first
                // assignment from null, or clearing to null, gives false.
                bool isCompleteDefinitionChange = !this.IsDeserializing && oldOD != null && newOD != null && (oldOD.Value != newOD.Value);
                this.ResetAudienceDefinition(isCompleteDefinitionChange);
            }
        }

        private void ResetAudienceDefinition(bool isCompleteDefinitionChange)
        {
            // Runs only for a complete change with an override whose column is missing from the
            // new source table. The override is then kept only if the new definition's key
            // attributes still name that column, ignoring case.
            if (isCompleteDefinitionChange && _resolutionKeyOverride != null && this.OutputDefinition != null && this.SourceTable.GetColumn(_resolutionKeyOverride.DatabaseColumnName) == null)
            {
                // reset resolution key override if it's no longer valid.
                if (this.OutputDefinition.KeyAttributes == null ||
                    this.OutputDefinition.KeyAttributes.Any(k
                        => k.DatabaseColumnName != null && k.DatabaseColumnName.Equals(_resolutionKeyOverride.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)) == false)
                {
                    // Goes through the setter, which notifies the blocks once with false before
                    // the loop below notifies them again.
                    this.ResolutionKeyOverride = null;
                }
            }

            // tell blocks that the kind of attributes they have may have changed.
            if (IntialProcessBlocks != null)
            {
                // OnDataflowDefinitionChange runs before the key event, so blocks refresh their
                // attributes before reacting to the key.
                foreach (IBlockDataflow iBlock in IntialProcessBlocks)
                {
                    iBlock.OnDataflowDefinitionChange();
                    iBlock.RaiseResolutionKeyChangeEvent(isCompleteDefinitionChange);
                }
            }
        }

        [SerializorProperty("isEAO", Order = 1)]
        [FileMetaProperty("Embedded", "Embedded")]
        public override bool IsEmbeddedAudienceOnly
        {
            get
            {
                return _isEmbeddedAudienceOnly;
            }
            set
            {
                if (_isEmbeddedAudienceOnly == value)
                {
                    return;
                }
                _isEmbeddedAudienceOnly = value;
                RaisePropertyChanged("IsEmbeddedAudienceOnly");
                // Switching embedded mode off discards the embedded resolution and cache. It
                // raises notices for both, because OutputDefinition now returns the stored
                // definition again.
                if (!_isEmbeddedAudienceOnly)
                {
                    _embeddedAudienceResolution = null;
                    _embeddedAudienceDefinition = null;
                    base.RaisePropertyChanged(this, "EmbeddedAudienceResolution", false);
                    base.RaisePropertyChanged(this, "OutputDefinition", false);
                    // During deserialization this passes false, so loading never clears the
                    // override.
                    this.ResetAudienceDefinition(isCompleteDefinitionChange: !this.IsDeserializing);
                }
                else if (_embeddedAudienceResolution != null)
                {
                    this.ResetAudienceDefinition(isCompleteDefinitionChange: !this.IsDeserializing);
                }
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("eAR", IsUpdatableFromSession = true, Order = 2)]
        public ResolutionLevel EmbeddedAudienceResolution
        {
            get
            {
                return _embeddedAudienceResolution;
            }
            set
            {
                if (_embeddedAudienceResolution == value)
                {
                    return;
                }
                Guid? oldERL = null;
                Guid? newERL = null;

                if (_embeddedAudienceResolution != null)
                {
                    oldERL = _embeddedAudienceResolution.ID;
                }
                _embeddedAudienceResolution = value;
                if (_embeddedAudienceResolution != null)
                {
                    newERL = _embeddedAudienceResolution.ID;
                }
                RaisePropertyChanged("EmbeddedAudienceResolution");
                // Outside embedded mode the embedded resolution does not affect OutputDefinition,
                // so the blocks are not told.
                if (!_isEmbeddedAudienceOnly)
                {
                    return;
                }
                // Dropping the cache makes the next OutputDefinition read rebuild the key
                // attributes from the new resolution.
                _embeddedAudienceDefinition = null;
                this.ValidationStateChanged();

                bool isCompleteDefinitionChange = false;
                if (!this.IsDeserializing && oldERL != null && newERL != null && (oldERL.Value != newERL.Value))
                {
                    isCompleteDefinitionChange = true;

                    // reset resolution key override if it's no longer valid.
                    if (_resolutionKeyOverride != null && this.OutputDefinition != null && this.SourceTable.GetColumn(_resolutionKeyOverride.DatabaseColumnName) == null)
                    {
                        this.ResolutionKeyOverride = null;
                    }
                }

                // tell blocks that the kind of attributes they have may have changed.
                if (IntialProcessBlocks != null)
                {
                    foreach (IBlockDataflow iBlock in IntialProcessBlocks)
                    {
                        iBlock.OnDataflowDefinitionChange();
                        iBlock.RaiseResolutionKeyChangeEvent(isCompleteDefinitionChange);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the cache with no notification; the getter returns null until OutputDefinition
        /// has built or loaded it.
        /// </summary>
        [SerializorProperty("eAD", Order = 3)]
        public DataflowTemplateDefinition EmbeddedAudienceDefinition
        {
            get
            {
                return _embeddedAudienceDefinition;
            }
            set
            {
                if (_embeddedAudienceDefinition == value)
                {
                    return;
                }
                _embeddedAudienceDefinition = value;
            }
        }

        /// <summary>
        /// Returns the effective definition, which is the built one in embedded mode.
        /// </summary>
        public override IAudienceDefinition AudienceDefinition
        {
            get
            {
                return OutputDefinition;
            }
        }

        /// <summary>
        /// Definitions of any other type are ignored without error.
        /// </summary>
        public override void SetAudienceDefinition(IAudienceDefinition audienceDefinition)
        {
            if (audienceDefinition is DataflowTemplateDefinition)
            {
                this.OutputDefinition = (audienceDefinition as DataflowTemplateDefinition);
            }
        }
    }
}
