/*
 * Exposes one metadata item of the input dataflow as a cell code dimension. GetAttribute maps the
 * item to a column of the input dataflow's metadata table by its database field name.
 * SetAvailableValues gathers the distinct override values that the input dataflow's output
 * metadata blocks give for that same field.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Serialization;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// Dimension that represents an input dataflow's metadata value.
    /// </summary>
    public class CellCodeDimensionMetadata : CellCodeDimensionBase
    {
        public CellCodeDimensionMetadata()
        {
        }

        public CellCodeDimensionMetadata(IMetaItem metaItem)
        {
            MetaItem = metaItem;
            Name = metaItem.Name;
        }

        public override bool CanAddCustomSelectedValues { get { return false; } }

        public override bool AreAvailableValuesPopulated { get { return true; } }

        private IMetaItem _metaItem = null;
        [SerializorProperty("mI")]
        public IMetaItem MetaItem
        {
            get { return _metaItem; }
            set
            {
                if (_metaItem == value)
                {
                    return;
                }
                _metaItem = value;
                RaisePropertyChanged("MetaItem");
            }
        }

        public override IAttribute GetAttribute()
        {
            // ParentTemplate must already be set here; only its input dataflow and output
            // definition are checked for null.
            if (ParentTemplate.InputDataflow == null)
            {
                return null;
            }

            var dataflowDefinition = ParentTemplate.InputDataflow.OutputDefinition;
            if (dataflowDefinition == null)
            {
                return null;
            }
            return new AttributeColumn(dataflowDefinition.MetaDataTable.GetColumn(MetaItem.DBFieldName));
        }

        public override void SetAvailableValues()
        {
            // The list is reset first, so every early return below leaves it empty rather than
            // stale.
            _AvailableValues = new System.Collections.Generic.List<AttributeConstant>();
            if (_metaItem != null)
            {
                if (ParentTemplate == null)
                {
                    return;
                }
                var inputDataflow = ParentTemplate.InputDataflow;
                if (inputDataflow == null || inputDataflow.OutputMetaData == null)
                {
                    return;
                }
                foreach (var md in inputDataflow.OutputMetaData)
                {
                    // Field names match case-insensitively through ToLower, and only the first
                    // matching override in each block is used.
                    IMetaItem itemBlock = md.MetadataOverides.Where(mi => mi.DBFieldName != null && _metaItem.DBFieldName != null && mi.DBFieldName.ToLower() == _metaItem.DBFieldName.ToLower()).FirstOrDefault();
                    // Values are deduplicated by ToString text, with two nulls counting as equal,
                    // so two blocks that both override the field with "North" yield one constant.
                    if (itemBlock != null && !_AvailableValues.Where(av => (av.Value == null && itemBlock.Value == null) || (av.Value != null && itemBlock.Value != null && av.Value.ToString() == itemBlock.Value.ToString())).Any())
                    {
                        _AvailableValues.Add(new AttributeConstant(itemBlock.Value, itemBlock.DataType));
                    }
                }
            }
        }
    }
}
