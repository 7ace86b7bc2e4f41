using PelneRex.Resonance.Interactions;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// A cell list row: its dimension values, sampling settings and cell code, plus the duplicate
    /// state computed against earlier rows.
    /// </summary>
    public class CellCodeRow : PersistanceObjectBase, IOrderedObject
    {
        public CellCodeRow()
            : base()
        {
            PercentTotal = 0.0;
            DimensionValues = new OrderedCollection<CellCodeDimensionValue>();
            SamplingRule = eCellCodeSamplingRule.TakeAll;
            MetadataOverrides = new MetaItems();
            // Each new row, clones included, gets a fresh ID.
            ID = Guid.NewGuid();
            IsDuplicate = false;
            IsUniqueDimensionCombination = true;
        }

        private Guid _id;
        /// <summary>
        /// The ID that refers to this row.
        /// </summary>
        [SerializorProperty("id")]
        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id == value)
                {
                    return;
                }
                _id = value;
                RaisePropertyChanged("ID");
            }
        }

        /// <summary>
        /// The ID that refers to the continuity this row belongs to.
        /// </summary>
        [SerializorProperty("cnid")]
        public Guid? ContinuityID { get; set; }

        CellListTemplate _cellTemplate = null;
        /// <summary>
        /// The cell list template for which this cell belongs.
        /// </summary>
        public CellListTemplate CellTemplate
        {
            get
            {
                return _cellTemplate;
            }
            set
            {
                if (_cellTemplate == value)
                {
                    return;
                }
                _cellTemplate = value;
                RaisePropertyChanged("CellTemplate");

                // The key depends on the template's dimensions, so it is recomputed whenever the
                // row moves to another template.
                SetCellKey();
            }
        }

        OrderedCollection<CellCodeDimensionValue> _dimensionValues = null;
        /// <summary>
        /// The list of dimension values (and their associated dimension) for this cell.
        /// </summary>
        [SerializorProperty("dimV", PropogateSaveStatus = true)]
        public OrderedCollection<CellCodeDimensionValue> DimensionValues
        {
            get
            {
                return _dimensionValues;
            }
            set
            {
                if (_dimensionValues == value)
                {
                    return;
                }
                // Collection changes and item edits are unhooked from the old collection and
                // hooked to the new one.
                if (_dimensionValues != null)
                {
                    _dimensionValues.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_DimensionValues_CollectionChanged);
                    foreach (CellCodeDimensionValue item in _dimensionValues)
                    {
                        item.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(item_PropertyChanged);
                        UnmonitorChildObjectEditStatusEvents(item);
                    }
                }
                _dimensionValues = value;
                if (_dimensionValues != null)
                {
                    _dimensionValues.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_DimensionValues_CollectionChanged);
                    foreach (CellCodeDimensionValue item in _dimensionValues)
                    {
                        item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(item_PropertyChanged);
                        MonitorChildObjectEditStatusEvents(item);
                    }
                }
                RaisePropertyChanged("DimensionValues");
            }
        }

        public void ValidationStateChanged()
        {
            CellTemplate?.ValidationStateChanged();
        }

        void _DimensionValues_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (CellCodeDimensionValue item in e.NewItems)
                {
                    item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(item_PropertyChanged);
                    MonitorChildObjectEditStatusEvents(item);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (CellCodeDimensionValue item in e.OldItems)
                {
                    item.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(item_PropertyChanged);
                    UnmonitorChildObjectEditStatusEvents(item);
                }
            }
            // Any add or remove changes the key, so the key and this row's duplicate flag are
            // recomputed first.
            SetCellKey();

            // Notify parent template that we've got a change so it can confirm duplicate flags.
            CellTemplate?.UpdateDuplicateFlags(Order + 1);

            PropogateEditStatus();
        }

        private void item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Dimension values and meta items share this handler, so the sender type is checked to
            // tell them apart.
            if (e.PropertyName == "Value")
            {
                SetCellKey();
                if (CellTemplate != null)
                {
                    RaisePropertyChanged("CellCodeValue");

                    // Notify parent template that we've got a change so it can confirm duplicate flags.
                    CellTemplate.UpdateDuplicateFlags(Order + 1);
                }
            }
            else if (sender is IMetaItem &&
               e.PropertyName == "IsValid")
            {
                ValidationStateChanged();
            }
        }

        eCellCodeSamplingRule _samplingRule = eCellCodeSamplingRule.TakeAll;
        /// <summary>
        /// The sampling rule to use when determining how to put cells together with 
        /// the same code.
        /// </summary>
        [SerializorProperty("pV")]
        public eCellCodeSamplingRule SamplingRule
        {
            get
            {
                return _samplingRule;
            }
            set
            {
                if (_samplingRule == value)
                {
                    return;
                }
                _samplingRule = value;
                RaisePropertyChanged("SamplingRule");

                // Notify parent template that we've got a change so it can confirm duplicate flags.
                CellTemplate?.UpdateDuplicateFlags(Order);

                ValidationStateChanged();
            }
        }

        public override void PropogateEditStatus()
        {
            base.PropogateEditStatus();
            if (CellTemplate != null)
            {
                CellTemplate.PropogateEditStatus();
            }
        }

        private string _overrideValue;
        /// <summary>
        /// If set, specifies the override cell code for this row. Overrides are typically set
        /// by users seeing a long number code for a cell on screen and wanting to reference
        /// it elsewhere (without needing to re-generate the code).
        /// </summary>
        [SerializorProperty("oVal")]
        public string OverrideValue
        {
            get
            {
                return _overrideValue;
            }
            set
            {
                if (_overrideValue == value)
                {
                    return;
                }
                _overrideValue = value;
                RaisePropertyChanged("OverrideValue");
                RaisePropertyChanged("IsOverridden");
            }
        }

        public void ClearOverrideValue()
        {
            // Writes the field directly so all four notifications are raised even when no override
            // was set.
            _overrideValue = null;
            RaisePropertyChanged("OverrideValue");
            RaisePropertyChanged("IsOverridden");
            RaisePropertyChanged("CellCodeValue");
            ValidationStateChanged();
        }

        /// <summary>
        /// Retrieve/set the cell code value for this row.
        /// </summary>
        public string CellCodeValue
        {
            get
            {
                 // A non-empty override always wins; with no template an empty or null override is
                 // returned as is.
                 if (!string.IsNullOrEmpty(_overrideValue))
                {
                    return _overrideValue;
                } else if (CellTemplate == null)
                {
                    return _overrideValue;
                } else
                {
                    return CellTemplate.CodeGenerator.GetCellCodeInDesign(
                                CellTemplate.InputDataflow, 
                                DimensionValues.ToList(),
                                this.Order);
                }
            }
            // The setter stores the override, so assigning the generated code pins it as an
            // override.
            set
            {
                if (_overrideValue == value)
                {
                    return;
                }

                _overrideValue = value;
                RaisePropertyChanged("CellCodeValue");
                RaisePropertyChanged("IsOverridden");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Whether this cell code has an override value. If it does, the cell code value will 
        /// return the override value instead of being computed.
        /// </summary>
        public bool IsOverridden
        {
            get
            {
                if (string.IsNullOrEmpty(_overrideValue))
                {
                    return false;
                }
                return true;
            }
        }

        private double _percentSample;
        /// <summary>
        /// The sampling percentage to use when running the cell list. Specifies what
        /// percentage of users belonging to this cell to actually include in the cell.
        /// </summary>
        [SerializorProperty("pS")]
        public double PercentSample
        {
            get
            {
                return _percentSample;
            }
            set
            {
                if (_percentSample == value)
                {
                    return;
                }
                _percentSample = value;
                RaisePropertyChanged("PercentSample");

                // Notify parent template that we've got a change so it can confirm duplicate flags.
                CellTemplate?.UpdateDuplicateFlags(Order);

                ValidationStateChanged();
            }
        }

        private long _volumeSample;
        /// <summary>
        /// The volume of users belonging to this cell that should be included in the 
        /// resulting cell list sample.
        /// </summary>
        [SerializorProperty("vS")]
        public long VolumeSample
        {
            get
            {
                return _volumeSample;
            }
            set
            {
                if (_volumeSample == value)
                {
                    return;
                }
                _volumeSample = value;
                RaisePropertyChanged("VolumeSample");
                ValidationStateChanged();
            }
        }

        internal void RaiseCellValueChangeEvent()
        {
            // cell code value will only change if we are not overriding it
            if (!IsOverridden)
            {
                RaisePropertyChanged("CellCodeValue");
            }
        }

        /// <summary>
        /// Creates a duplicate of this cell code row for modification elsewhere
        /// without affecting the cell list template it already belongs to.
        /// </summary>
        public CellCodeRow Clone()
        {
            // The template is not copied, so the clone computes no key or duplicate flag until it
            // is attached.
            CellCodeRow tempCR = new CellCodeRow()
            {
                PercentSample = PercentSample,
                SamplingRule = SamplingRule,
                VolumeSample = VolumeSample,
            };
            if (IsOverridden)
            {
                // Only a real override is copied; a generated code is left to be computed again.
                tempCR.CellCodeValue = CellCodeValue;
            }
            foreach (CellCodeDimensionValue val in DimensionValues)
            {
                // New value objects share the dimension and value references with the source row.
                tempCR.DimensionValues.Add(new CellCodeDimensionValue()
                    {
                        Dimension = val.Dimension,
                        Value = val.Value,
                    });
            }
            return tempCR;
        }

        public void RefreshValue_DesignTime()
        {
            // Stores the generated code as an override, which freezes it until ClearOverrideValue
            // is called.
            CellCodeValue = CellTemplate.CodeGenerator.GetCellCodeInDesign(
                        CellTemplate.InputDataflow,
                        DimensionValues.ToList(),
                        this.Order);
        }

        public void RefreshValue_ExecutionTime(Dataflow.ProcessInstance.DataflowInstance dataflowInstance)
        {
            CellCodeValue = CellTemplate.CodeGenerator.GetCellCodeInExecution(
                        dataflowInstance,
                        DimensionValues.ToList(),
                        this.Order);
        }

        MetaItems _metadataOverrides = null;
        /// <summary>
        /// If set, a list of meta item overrides for the cells in this row.
        /// </summary>
        [SerializorProperty("mO", PropogateSaveStatus = true)]
        public MetaItems MetadataOverrides
        {
            get { return _metadataOverrides; }
            set
            {
                if (_metadataOverrides == value)
                {
                    return;
                }
                if (_metadataOverrides != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_metadataOverrides);
                    _metadataOverrides.CollectionChanged -= new NotifyCollectionChangedEventHandler(_MetadataOverrides_CollectionChanged);
                    // The handler is moved from the old items to the new ones so edits keep
                    // reaching this row.
                    foreach (IMetaItem item in _metadataOverrides)
                    {
                        item.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(item_PropertyChanged);
                    }
                }
                _metadataOverrides = value;
                if (_metadataOverrides != null)
                {
                    MonitorChildObjectEditStatusEvents(_metadataOverrides);
                    _metadataOverrides.CollectionChanged += new NotifyCollectionChangedEventHandler(_MetadataOverrides_CollectionChanged);
                    foreach (IMetaItem item in _metadataOverrides)
                    {
                        item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(item_PropertyChanged);
                    }
                }
                RaisePropertyChanged("MetadataOverrides");
            }
        }

        void _MetadataOverrides_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (IMetaItem item in e.NewItems)
                {
                    item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(item_PropertyChanged);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (IMetaItem item in e.OldItems)
                {
                    item.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(item_PropertyChanged);
                }
            }
            ValidationStateChanged();
        }

        internal string CellKey { get; private set; }

        /// <summary>
        /// Sets the storage value for the key which is used to compare cells for duplicates.
        /// </summary>
        internal void SetCellKey()
        {
            // Failures are logged and rethrown so the caller still sees the exception.
            try
            {
                if (CellTemplate == null)
                {
                    return;
                }
                StringBuilder sb = new StringBuilder(128);
                // The key holds one segment per template dimension in template order, e.g.
                // "A_*na*_*null*_", so rows with equal keys have equal values on every dimension.
                foreach (var dim in CellTemplate.Dimensions)
                {
                    var dv = _dimensionValues.Where(dV => dV.Dimension == dim).FirstOrDefault();
                    if (dv == null ||
                        dv.Value == null)
                    {
                        // "*na*" marks a dimension with no value on this row, unlike "*null*" for
                        // an explicit null value.
                        sb.Append("*na*_");
                    }
                    else if (dv.Value.Value == null)
                    {
                        sb.Append("*null*_");
                    }
                    else
                    {
                        sb.Append(string.Format("{0}_", dv.Value.Value));
                    }
                }
                CellKey = sb.ToString();

                SetDuplicateFlag();
            }
            catch (Exception err)
            {
                LoggerHelper.HandleException(err, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets the internal storage value of whether or not this cell is a duplicate by looking
        /// at the cell keys.
        /// </summary>
        internal void SetDuplicateFlag()
        {
            try
            {
                // Only rows earlier in order are checked, so the first row holding a key is never
                // a duplicate.
                var duplicateCells = CellTemplate.Cells.Where(cell => cell.Order < _order && cell.CellKey == CellKey).ToList();
                if (duplicateCells.Count == 0)
                {
                    IsDuplicate = false;
                    IsUniqueDimensionCombination = true;

                    if (SamplingRule == eCellCodeSamplingRule.Percent)
                    {
                        // With no earlier match the total is just this row's own percent, or 0 for
                        // other rules.
                        PercentTotal = PercentSample;
                    }
                    else
                    {
                        PercentTotal = 0;
                    }
                }
                else
                {
                    IsUniqueDimensionCombination = false;

                    // Determine if each individual cell sample underneath
                    // us would have been sampled out by it's own sampling rule. This
                    // gives us the "Percent Total" value, which would show the accurate
                    // percentage if this row were the only sampled cell.
                    bool isDuplicate = false;
                    double sampledCellTotal = 0;
                    foreach (var cell in duplicateCells)
                    {
                        switch (cell.SamplingRule)
                        {
                            case eCellCodeSamplingRule.TakeAll:
                                // If we are taking all, we know the cells underneath
                                // us would have been taken and so this is now a 
                                // duplicate row.
                                isDuplicate = true;
                                break;
                            case eCellCodeSamplingRule.Volume:
                                // In order for the volume sampling rule to eliminate
                                // all the rows underneath us, the percent would have
                                // to be at least 100.
                                if (sampledCellTotal >= 100)
                                {
                                    isDuplicate = true;
                                }
                                break;
                            case eCellCodeSamplingRule.Percent:
                                // This is the interesting one. If the rule underneath
                                // us is a percent, the aggregate percent now has to
                                // be added together, and if it totals more than 100,
                                // we are also a duplicate.
                                sampledCellTotal += cell.PercentSample;
                                // E.g. earlier rows at 60% and 40% reach 100, so this row is
                                // marked a duplicate.
                                if (sampledCellTotal >= 100)
                                {
                                    isDuplicate = true;
                                }
                                break;
                        }

                        if (isDuplicate)
                        {
                            // The loop stops at the first row that settles the duplicate state, so
                            // the total counts only rows up to there.
                            break;
                        }
                    }

                    IsDuplicate = isDuplicate;

                    // Percent total is any percent from the rows underneath us,
                    // added to this row's own percent sample.
                    if (SamplingRule == eCellCodeSamplingRule.Percent)
                    {
                        // E.g. earlier 30% plus this row's 20% gives a percent total of 50.
                        sampledCellTotal += PercentSample;
                    }
                    PercentTotal = sampledCellTotal;
                }
            }
            catch (Exception err)
            {
                LoggerHelper.HandleException(err, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Internal use only - indicates how much this cell code and the cell codes before it take up of the total population.
        /// </summary>
        internal double PercentTotal { get; set; }

        private bool _isDuplicate = false;
        /// <summary>
        /// Whether this cell code is a duplicate based on the others and their sampling rules.
        /// </summary>
        public bool IsDuplicate
        {
            get { return _isDuplicate; }
            set
            {
                if (_isDuplicate == value)
                {
                    return;
                }
                _isDuplicate = value;
                RaisePropertyChanged("IsDuplicate");
            }
        }

        public bool IsUniqueDimensionCombination { get; set; }

        #region IOrderedObject Members

        /// <summary>
        /// Rows never have a fixed order, and assignments are ignored.
        /// </summary>
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        int _order = 0;
        /// <summary>
        /// The order index of this row.
        /// </summary>
        public int Order
        {
            get { return _order; }
            set
            {
                if (_order == value)
                {
                    return;
                }
                _order = value;
                RaisePropertyChanged("Order");
                // The generated code uses the order, so a move may change the displayed code.
                RaiseCellValueChangeEvent();
            }
        }

        #endregion
    }
}
