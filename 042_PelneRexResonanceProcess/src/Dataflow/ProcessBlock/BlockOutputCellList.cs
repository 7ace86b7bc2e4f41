using PelneRex.Resonance.Interactions;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    /// <summary>
    /// Output made from one cell of a cell list template (or of an embedded audience). The cell's
    /// metadata (CellListTemplateOverrides) applies over the inherited metadata, and the output's
    /// own overrides apply over both.
    /// </summary>
    public class BlockOutputCellList : BlockOutputBase
    {
        public BlockOutputCellList(string sampName, IAudienceBlock block) : base(sampName, block)
        {
        }

        private MetaItems _CellListTemplateOverrides;
        /// <summary>
        /// Metadata values the cell sets.
        /// </summary>
        public MetaItems CellListTemplateOverrides
        {
            get
            {
                return _CellListTemplateOverrides;
            }
            set
            {
                if (_CellListTemplateOverrides == value) return;

                _CellListTemplateOverrides = value;
                RaisePropertyChanged(nameof(CellListTemplateOverrides));
                ValidationStateChanged();
            }
        }

        public override MetaItems MetaData
        {
            get
            {
                var metaData = ParentMetaData.Copy();
                if (_CellListTemplateOverrides != null)
                {
                    metaData = metaData.AddOverrides(_CellListTemplateOverrides);
                }

                return metaData.AddOverrides(MetadataOverides ?? new MetaItems());
            }
        }

        /// <summary>
        /// The cell's values replace the ancestors' of the same name, and this output's own
        /// overrides replace the cell's.
        /// </summary>
        public override void CumulateMetaOverrides(ref MetaItems overrides)
        {
            if (overrides == null)
            {
                overrides = new MetaItems();
            }

            if (Parent != null && !ReferenceEquals(Parent, this))
            {
                Parent.CumulateMetaOverrides(ref overrides);
            }

            if (_CellListTemplateOverrides != null && _CellListTemplateOverrides.Count > 0)
            {
                overrides = overrides.CombineOverrides(_CellListTemplateOverrides);
            }

            if (MetadataOverides != null && MetadataOverides.Count > 0)
            {
                overrides = overrides.CombineOverrides(MetadataOverides);
            }
        }
    }
}
