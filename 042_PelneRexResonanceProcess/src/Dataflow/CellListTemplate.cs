/*
 * Holds the definition of a cell list: an ordered set of dimensions (filters, attributes, metadata
 * items or the input dataflow's output) and an ordered set of cell rows, each row carrying one
 * value per dimension. Collection-changed handlers keep every row's values in step with the
 * dimension list, set parent back-references and forward child edit and validation events. The
 * builder methods create rows as a full cross product, as the next non-duplicate combination, or
 * by splitting existing rows over a newly added dimension. Bulk edits set
 * _disableAutoDupKeyUpdates inside try/finally so UpdateDuplicateFlags does nothing until they
 * finish. ValidationIssues gathers the template, dimension and cell rules into one list of
 * messages.
 */
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.SelectionRules;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// This class dictates how a complex code should be built up from sub-cells in multiple dimensions.
    /// </summary>
    [System.ComponentModel.Localizable(true)]
    public class CellListTemplate : SerializorBase
    {
        /// <summary>
        /// When true, UpdateDuplicateFlags returns without doing anything. Bulk operations set it
        /// inside try/finally blocks, so a single row being added, removed or changed does not
        /// trigger a rescan of the rows. The finally block switches the checks back on even when
        /// the operation throws.
        /// </summary>
        private bool _disableAutoDupKeyUpdates;

        /// <summary>
        /// Every collection and the generator are assigned through their property setters rather
        /// than the fields. This subscribes the collection-changed handlers and gives the generator
        /// its back-reference from the start. A new template starts with a text-mask generator, no
        /// default cell code generation, the localized unassigned text as the default code, a fresh
        /// default cell ID and random capping prioritization.
        /// </summary>
        public CellListTemplate()
        {
            Dimensions = [];
            Cells = [];
            CodeGenerator = new TextMaskCellCodeGenerator();
            IsDefaultCellCodeGenerated = false;
            DefaultCellMetadataOverrides = new MetaItems();
            _DefaultCellID = Guid.NewGuid();
            _DefaultCellCode = PelneRex.Shared.Globalization.Shared.Unassigned;
            this._disableAutoDupKeyUpdates = false;
            this._SamplingPrioritizationRule = CellCappingPrioritizationRule.Random;
            this.OrderAttributes = [];
        }

        /// <summary>
        /// Validation checks that the name is present and at most 100 characters, so every rename
        /// reruns it.
        /// </summary>
        public override string Name
        {
            get => base.Name;
            set
            {
                base.Name = value;
                this.ValidationStateChanged();
            }
        }

        private ICellCodeGenerator _CodeGenerator;
        [SerializorProperty("cG", PropogateSaveStatus = true)]
        public ICellCodeGenerator CodeGenerator
        {
            get => _CodeGenerator;
            set
            {
                // Assigning the same generator again returns early, which avoids unhooking and
                // rehooking its events.
                if (_CodeGenerator == value)
                    return;
                // A replaced generator loses its back-reference, and its edit and validation
                // events stop reaching this template, so it can no longer mark the template as
                // edited or invalid.
                if (_CodeGenerator != null)
                {
                    _CodeGenerator.CellListTemplate = null;
                    UnmonitorChildObjectEditStatusEvents(_CodeGenerator);
                    UnmonitorChildObjectValidationStatusEvents(_CodeGenerator);
                }
                _CodeGenerator = value;
                if (_CodeGenerator != null)
                {
                    _CodeGenerator.CellListTemplate = this;
                    MonitorChildObjectEditStatusEvents(_CodeGenerator);
                    MonitorChildObjectValidationStatusEvents(_CodeGenerator);
                }
                RaisePropertyChanged("CodeGenerator");
            }
        }

        /// <summary>
        /// The position of a dimension in this collection matters. Row building starts from index 0
        /// and walks the dimensions in order. When a dimension moves, every row moves its value
        /// between the same indices in DimensionValues. Its serializer Order of 2 places it between
        /// InputDataflow (1) and Cells (3).
        /// </summary>
        private OrderedCollection<ICellCodeDimension> _Dimensions;
        [SerializorProperty("dims", PropogateSaveStatus = true, Order = 2)]
        public OrderedCollection<ICellCodeDimension> Dimensions
        {
            get => _Dimensions;
            set
            {
                // Assigning the same collection returns early. Otherwise the handler moves from
                // the old collection to the new one, so edits to a discarded collection no longer
                // reshape the rows.
                if (_Dimensions == value)
                    return;
                if (_Dimensions != null)
                {
                    _Dimensions.CollectionChanged -= _Dimensions_CollectionChanged;
                }
                _Dimensions = value;
                if (_Dimensions != null)
                {
                    _Dimensions.CollectionChanged += _Dimensions_CollectionChanged;
                }
                RaisePropertyChanged("Dimensions");
            }
        }

        /// <summary>
        /// Keeps each row's dimension values aligned with the dimension list. An added dimension
        /// gets this template as its parent, is reported to the generator, loads its available
        /// values and then appends a value to every existing row. A removed dimension is detached,
        /// and its value is stripped from every row by matching the dimension reference. A move
        /// shifts the same positions in every row. Replace and Reset actions skip these branches
        /// and only reach the status propagation at the end.
        /// </summary>
        private void _Dimensions_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (ICellCodeDimension newDim in e.NewItems)
                {
                    newDim.ParentTemplate = this;
                    if (_CodeGenerator != null)
                        _CodeGenerator.OnDimensionChange(e.Action, newDim);
                    // Available values are loaded before the rows are filled. Each existing row
                    // then receives the dimension's first selected value, or null when nothing is
                    // selected yet, so every row still holds one value per dimension.
                    newDim.SetAvailableValues();
                    try
                    {
                        // Duplicate checks are paused while every row gets its new value. The
                        // finally block switches them back on even if adding a value throws.
                        _disableAutoDupKeyUpdates = true;
                        foreach (var row in _Cells)
                        {
                            row.DimensionValues.Add(new CellCodeDimensionValue()
                            {
                                Dimension = newDim,
                                Value = newDim.SelectedValues.FirstOrDefault()
                            });
                        }
                    }
                    finally
                    {
                        _disableAutoDupKeyUpdates = false;
                    }
                    // From here on the dimension's edit and validation events are forwarded to
                    // this template; the Remove branch undoes both.
                    MonitorChildObjectEditStatusEvents(newDim);
                    MonitorChildObjectValidationStatusEvents(newDim);
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (ICellCodeDimension oldDim in e.OldItems)
                {
                    oldDim.ParentTemplate = null;
                    if (_CodeGenerator != null)
                        _CodeGenerator.OnDimensionChange(e.Action, oldDim);
                    foreach (var row in _Cells)
                    {
                        // The value is found by dimension reference rather than by position, so
                        // removal works even if a row's values are not in dimension order. A row
                        // without a value for the dimension is left untouched.
                        CellCodeDimensionValue? dV = row.DimensionValues.Where(dV => dV.Dimension == oldDim).FirstOrDefault();
                        if (dV != null)
                            row.DimensionValues.Remove(dV);
                    }
                    UnmonitorChildObjectEditStatusEvents(oldDim);
                    UnmonitorChildObjectValidationStatusEvents(oldDim);
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Move)
            {
                // Each row moves its value using the same old and new indices as the dimension.
                // For example, moving the third dimension to the front moves every row's third
                // value to the front.
                foreach (var row in _Cells)
                {
                    try
                    {
                        row.DimensionValues.Move(e.OldStartingIndex, e.NewStartingIndex);
                    }
                    catch (Exception)
                    {
                        // can happen when new columns are added.  Validation will catch it, so just
                        // ignore for now.
                    }
                }
            }
            // Runs after every action, including those that no branch handles, so the template is
            // marked as edited and revalidated whatever changed.
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        public override string TypeName => "Cell List";

        /// <summary>
        /// Rows of the cell list. Their Order numbers are one-based, since rows built here get
        /// _Cells.Count + 1. Several methods select rows by Order: duplicate rechecks from a
        /// starting Order, value change events, and validation, which stops at the first row
        /// numbered above 100.
        /// </summary>
        private OrderedCollection<CellCodeRow> _Cells;
        [SerializorProperty("rows", Order = 3, PropogateSaveStatus = true, IsGetDynamicReferencesDisabled = true)]
        public OrderedCollection<CellCodeRow> Cells
        {
            get => _Cells;
            // Assigning the same collection returns early. The new collection is subscribed, and
            // validation reruns because the cell count feeds several checks.
            set
            {
                if (_Cells == value)
                    return;
                _Cells = value;
                if (_Cells != null)
                {
                    _Cells.CollectionChanged += _Rows_CollectionChanged;
                }
                RaisePropertyChanged("Cells");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Handles row additions, removals and moves. Added rows get this template as their owner
        /// and have their edit and validation events forwarded; removed rows are detached.
        /// Duplicate flags are then rechecked only from the first affected row onward. The event
        /// index is zero-based and Order is one-based, so a row inserted at index 4 triggers a
        /// recheck of rows with Order 5 and above.
        /// </summary>
        private void _Rows_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (CellCodeRow r in e.NewItems)
                {
                    r.CellTemplate = this;
                    MonitorChildObjectEditStatusEvents(r);
                    MonitorChildObjectValidationStatusEvents(r);
                }
                UpdateDuplicateFlags(e.NewStartingIndex + 1);
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (CellCodeRow r in e.OldItems)
                {
                    r.CellTemplate = null;
                    UnmonitorChildObjectEditStatusEvents(r);
                    UnmonitorChildObjectValidationStatusEvents(r);
                }
                UpdateDuplicateFlags(e.OldStartingIndex + 1);
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Move)
            {
                // A move rechecks from the lower of the two positions, because every row between
                // them changes place. Moving index 7 to 2, or index 2 to 7, both recheck from
                // Order 3. A negative index means the position is unknown, so the other index is
                // used.
                if ((e.NewStartingIndex >= 0 && e.NewStartingIndex < e.OldStartingIndex) || e.OldStartingIndex < 0)
                    UpdateDuplicateFlags(e.NewStartingIndex + 1);
                else if ((e.OldStartingIndex >= 0 && e.OldStartingIndex < e.NewStartingIndex) || e.NewStartingIndex < 0)
                    UpdateDuplicateFlags(e.OldStartingIndex + 1);
            }
            this.PropogateEditStatus();
            // Above 100 rows, the warning is set only when no warning is present yet, and
            // validation is not rerun from this handler. At 100 rows or fewer, validation reruns
            // and any warning is cleared. Going from 101 rows back to 100 therefore removes the
            // warning.
            int cellsCount = _Cells.Count;
            if (cellsCount > 100 && !HasWarningMessages)
            {
                SetWarningMessages(new List<string>() { PelneRex.Shared.Globalization.Shared.OnlyTheFirst100CellsAreBeingValidated });
            }
            else if (cellsCount <= 100)
            {
                this.ValidationStateChanged();
                if (HasWarningMessages)
                {
                    SetWarningMessages(null);
                }
            }
        }

        /// <summary>
        /// Only CapOnAttributeOrder adds validation rules. It requires the order attributes to be
        /// present, configured, of a usable type and distinct.
        /// </summary>
        private CellCappingPrioritizationRule _SamplingPrioritizationRule;
        [SerializorProperty("sP")]
        public CellCappingPrioritizationRule SamplingPrioritizationRule
        {
            get => _SamplingPrioritizationRule;
            set
            {
                if (_SamplingPrioritizationRule == value)
                    return;
                _SamplingPrioritizationRule = value;
                RaisePropertyChanged("SamplingPrioritizationRule");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Sort attributes used by the CapOnAttributeOrder rule. The collection handler sets each
        /// item's Parent to this template on add and clears it on remove.
        /// </summary>
        private OrderedCollection<OrderByAttribute> _OrderAttributes;
        [SerializorProperty("orAttr", PropogateSaveStatus = true)]
        public OrderedCollection<OrderByAttribute> OrderAttributes
        {
            get => _OrderAttributes;
            set
            {
                if (_OrderAttributes == value)
                    return;
                if (_OrderAttributes != null)
                {
                    _OrderAttributes.CollectionChanged -= this._OrderAttributes_CollectionChanged;
                }
                _OrderAttributes = value;
                if (_OrderAttributes != null)
                {
                    _OrderAttributes.CollectionChanged += this._OrderAttributes_CollectionChanged;
                }
                RaisePropertyChanged("OrderAttributes");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Only add and remove change Parent. Every action, including moves, marks the template as
        /// edited and reruns validation, because the order attribute rules depend on the
        /// collection's contents.
        /// </summary>
        private void _OrderAttributes_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    ((OrderByAttribute)item).Parent = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    ((OrderByAttribute)item).Parent = null;
                }
            }

            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Gives the template, its default cell and every row new IDs. Dimension IDs and the
        /// generator are not changed here. Failures are logged as business errors and rethrown.
        /// </summary>
        public override void ResetID()
        {
            base.ResetID();
            _DefaultCellID = Guid.NewGuid();

            try
            {
                foreach (CellCodeRow cell in _Cells)
                {
                    cell.ID = Guid.NewGuid();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This definition is also the source of AvailableMetadata, hence the second change
        /// notification. Metadata overrides are cleared only when one definition is replaced by
        /// another with a different ID. Setting the first definition, clearing it to null, or
        /// swapping in an object with the same ID keeps the overrides. Its serializer Order of 0 is
        /// the lowest Order given explicitly in this class.
        /// </summary>
        private DataflowTemplateDefinition? _OutputDataflowDefinition;
        [SerializorProperty("oDFTD", IsUpdatableFromSession = true, Order = 0)]
        public DataflowTemplateDefinition? OutputDataflowDefinition
        {
            get => _OutputDataflowDefinition;
            set
            {
                if (_OutputDataflowDefinition == value)
                    return;
                Guid? idBeforeChange = null;
                if (_OutputDataflowDefinition != null)
                {
                    idBeforeChange = _OutputDataflowDefinition.ID;
                }
                _OutputDataflowDefinition = value;
                RaisePropertyChanged("OutputDataflowDefinition");
                RaisePropertyChanged("AvailableMetadata");
                if (_OutputDataflowDefinition != null && idBeforeChange != null)
                {
                    if (_OutputDataflowDefinition.ID != idBeforeChange)
                    {
                        OnOutputDataflowDefinitionChange();
                    }
                }
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Clears the default cell overrides and every row's overrides; both collections are
        /// checked for null first.
        /// </summary>
        private void OnOutputDataflowDefinitionChange()
        {
            // clear the default cell overrides, since those metadata values might not be valid.
            if (_DefaultCellMetadataOverrides != null)
            {
                _DefaultCellMetadataOverrides.Clear();
            }
            // clear the cell overrides
            if (_Cells != null)
            {
                foreach (var row in _Cells)
                {
                    row.MetadataOverrides.Clear();
                }
            }
        }

        /// <summary>
        /// Merges the base lists with those of the output definition. The Contains check stops a
        /// list returned by both sources from appearing twice.
        /// </summary>
        public override List<global::PelneRex.Shared.Storage.ICustomList> GetManagedListsForRefresh()
        {
            List<global::PelneRex.Shared.Storage.ICustomList> lists = base.GetManagedListsForRefresh();
            if (_OutputDataflowDefinition != null)
            {
                foreach (var refresh in _OutputDataflowDefinition.GetManagedListsForRefresh())
                    if (lists.Contains(refresh) == false)
                        lists.Add(refresh);
            }

            return lists;
        }

        /// <summary>
        /// Assignment first calls CanAddInputDataflow. If the dataflow already contains a cell list
        /// block using this template, it throws a user exception before anything changes. Setting a
        /// dataflow reloads the available values of the dataflow output dimension, if there is one.
        /// Clearing it removes the dataflow output dimension and every metadata dimension, since
        /// both depend on the input.
        /// </summary>
        DataflowTemplate? _InputDataflow;
        [SerializorProperty("iDF", IsDynamic = true, Order = 1)]
        public DataflowTemplate? InputDataflow
        {
            get => _InputDataflow;
            set
            {
                if (_InputDataflow == value)
                    return;
                if (CanAddInputDataflow(value) == false)
                    throw DataflowUserException.ThisInputAudienceWillCauseCircularReference();
                _InputDataflow = value;
                RaisePropertyChanged("InputDataflow");
                RaisePropertyChanged("HasInputDataflow");
                RaisePropertyChanged("AvailableInputDataflowMetaItems");
                if (_InputDataflow != null)
                {
                    // If an input dataflow is defined, we can go ahead and load its possible values
                    CellCodeDimensionDataflowOutput? dataflowDim = (CellCodeDimensionDataflowOutput?)_Dimensions.Where(dim => dim is CellCodeDimensionDataflowOutput).FirstOrDefault();
                    if (dataflowDim != null)
                        dataflowDim.SetAvailableValues();
                }
                else
                {
                    // If no input dataflow is defined, clear some cached info
                    ClearDataflowOutputDimension();
                    // ToList takes a snapshot first, because RemoveDimension changes _Dimensions
                    // while the loop runs.
                    foreach (ICellCodeDimension dataflowDim in _Dimensions.Where(dim => dim is CellCodeDimensionMetadata).ToList())
                    {
                        RemoveDimension(dataflowDim);
                    }
                }

                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Unlike most setters here, it raises only the change notification and does not rerun
        /// validation.
        /// </summary>
        double? _MaxVolumeCap;
        [SerializorProperty("mCL")]
        public double? MaxVolumeCap
        {
            get => _MaxVolumeCap;
            set
            {
                if (_MaxVolumeCap == value)
                    return;
                _MaxVolumeCap = value;
                RaisePropertyChanged("MaxVolumeCap");
            }
        }

        public bool HasInputDataflow => this._InputDataflow != null;

        public bool HasDataflowOutputDimension => this._Dimensions.Where(dim => dim is CellCodeDimensionDataflowOutput).Any();

        /// <summary>
        /// Dimensions of these two kinds need an input dataflow. Validation reports an issue when
        /// they are present without one, and Parameters includes the input dataflow's embedded rule
        /// parameters only when they exist.
        /// </summary>
        public bool HasDataflowDimensions => this._Dimensions.Where(dim => dim is CellCodeDimensionMetadata || dim is CellCodeDimensionDataflowOutput).Any();

        /// <summary>
        /// Without an output definition, a new empty collection is returned on each read, so
        /// callers never get null. With one, the definition's own DefaultMetadata collection is
        /// returned.
        /// </summary>
        public MetaItems AvailableMetadata
        {
            get
            {
                if (_OutputDataflowDefinition == null)
                    return new MetaItems();
                return _OutputDataflowDefinition.DefaultMetadata;
            }
        }

        /// <summary>
        /// Builds a new list on each read. The list is empty when there is no input dataflow or
        /// when that dataflow has no output definition.
        /// </summary>
        public List<IMetaItem> AvailableInputDataflowMetaItems
        {
            get
            {
                List<IMetaItem> items = [];
                if (_InputDataflow != null && _InputDataflow.OutputDefinition != null)
                {
                    foreach (var item in _InputDataflow.OutputDefinition.DefaultMetadata)
                    {
                        items.Add(item);
                    }
                }
                return items;
            }
        }

        /// <summary>
        /// Changes to the collection's contents only mark the template as edited, through
        /// _MetadataOverrides_CollectionChanged. The contents are cleared when the output
        /// definition changes to one with a different ID.
        /// </summary>
        private MetaItems _DefaultCellMetadataOverrides;
        [SerializorProperty("dCMO", PropogateSaveStatus = true)]
        public MetaItems DefaultCellMetadataOverrides
        {
            get => _DefaultCellMetadataOverrides;
            set
            {
                if (_DefaultCellMetadataOverrides == value)
                    return;
                if (_DefaultCellMetadataOverrides != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_DefaultCellMetadataOverrides);
                    _DefaultCellMetadataOverrides.CollectionChanged -= this._MetadataOverrides_CollectionChanged;
                }
                _DefaultCellMetadataOverrides = value;
                if (_DefaultCellMetadataOverrides != null)
                {
                    MonitorChildObjectEditStatusEvents(_DefaultCellMetadataOverrides);
                    _DefaultCellMetadataOverrides.CollectionChanged += this._MetadataOverrides_CollectionChanged;
                }
                RaisePropertyChanged("DefaultCellMetadataOverrides");
            }
        }

        private void _MetadataOverrides_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
        }

        /// <summary>
        /// When true, validation requires DefaultCellCode to be non-empty and at most 100
        /// characters.
        /// </summary>
        private bool _IsDefaultCellCodeGenerated;
        [SerializorProperty("iDCG")]
        public bool IsDefaultCellCodeGenerated
        {
            get => _IsDefaultCellCodeGenerated;
            set
            {
                if (_IsDefaultCellCodeGenerated == value)
                    return;
                _IsDefaultCellCodeGenerated = value;
                RaisePropertyChanged("IsDefaultCellCodeGenerated");
                this.ValidationStateChanged();
            }
        }

        private string _DefaultCellCode;
        /// <summary>
        /// The default cell code to use if the system has determined a row in the data dosen't match any of the cells.
        /// </summary>
        [SerializorProperty("dCC")]
        public string DefaultCellCode
        {
            get => _DefaultCellCode;
            set
            {
                if (_DefaultCellCode == value)
                    return;
                _DefaultCellCode = value;
                RaisePropertyChanged("DefaultCellCode");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Identity of the default cell, regenerated by ResetID along with the row IDs.
        /// </summary>
        private Guid _DefaultCellID;
        [SerializorProperty("dCI")]
        public Guid DefaultCellID
        {
            get => _DefaultCellID;
            set
            {
                if (_DefaultCellID == value)
                    return;
                _DefaultCellID = value;
                RaisePropertyChanged("DefaultCellID");
            }
        }

        /// <summary>
        /// Returns true only when the object is of a supported kind and no dimension of the
        /// matching kind already refers to an item with the same ID. Any other object type returns
        /// false. For example, an attribute already used by an attribute dimension gives false,
        /// while filter dimensions are not compared against it. Filters are recognized here by
        /// SelectionRule. Failures are logged and rethrown.
        /// </summary>
        public bool CanAddDimension(ISerializor dimensionObject)
        {
            try
            {
                if (dimensionObject is SelectionRule)
                {
                    return _Dimensions.Where(dim => dim is CellCodeDimensionFilter && ((CellCodeDimensionFilter)dim).Filter.ID == dimensionObject.ID).Any() == false;
                }
                else if (dimensionObject is IAttribute)
                {
                    return _Dimensions.Where(dim => dim is CellCodeDimensionAttribute && ((CellCodeDimensionAttribute)dim).Attribute!.ID == dimensionObject.ID).Any() == false;
                }
                else if (dimensionObject is IMetaItem)
                {
                    return _Dimensions.Where(dim => dim is CellCodeDimensionMetadata && ((CellCodeDimensionMetadata)dim).MetaItem!.ID == dimensionObject.ID).Any() == false;
                }
                return false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Add a dimension to this cell template based on a terminology or metadata item.
        /// </summary>
        public ICellCodeDimension AddDimension(ISerializor dimensionObject)
        {
            try
            {
                ICellCodeDimension dim;
                // The checks run in order, so an object matching several kinds becomes a filter
                // first, then an attribute, then a metadata dimension. Any other kind throws
                // before the dimension list is touched.
                if (dimensionObject is IDatabaseRule)
                {
                    dim = new CellCodeDimensionFilter((IDatabaseRule)dimensionObject);
                }
                else if (dimensionObject is IAttribute)
                {
                    dim = new CellCodeDimensionAttribute((IAttribute)dimensionObject);
                }
                else if (dimensionObject is IMetaItem)
                {
                    dim = new CellCodeDimensionMetadata((IMetaItem)dimensionObject);
                }
                else
                {
                    throw DataflowException.CannotBuildSourceCodeDimensionBased(dimensionObject.TypeName);
                }
                // Adding fires _Dimensions_CollectionChanged, which loads the available values and
                // appends a value for the new dimension to every row. The keys are rebuilt
                // afterwards so they include the new dimension.
                _Dimensions.Add(dim);
                UpdateCellKeys();
                return dim;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// An existing dataflow output dimension is returned unchanged, so repeated calls never add
        /// a second one.
        /// </summary>
        public CellCodeDimensionDataflowOutput SetDataflowOutputDimension()
        {
            CellCodeDimensionDataflowOutput? foundDim = (CellCodeDimensionDataflowOutput?)_Dimensions.Where(dim => dim is CellCodeDimensionDataflowOutput).FirstOrDefault();
            if (foundDim != null)
                return foundDim;
            CellCodeDimensionDataflowOutput dataflowDim = new CellCodeDimensionDataflowOutput();
            _Dimensions.Add(dataflowDim);
            // Available values are loaded again after the add handler has run. Then the keys are
            // rebuilt and validation reruns.
            dataflowDim.SetAvailableValues();
            this.RaisePropertyChanged("HasDataflowOutputDimension");
            UpdateCellKeys();
            this.ValidationStateChanged();
            return dataflowDim;
        }

        /// <summary>
        /// Does nothing when there is no dataflow output dimension. Removal fires the dimension
        /// handler, which strips the row values. ClearCellsForDimension then drops rows that are
        /// left empty or duplicate, and the keys are rebuilt last.
        /// </summary>
        public void ClearDataflowOutputDimension()
        {
            CellCodeDimensionDataflowOutput? foundDim = (CellCodeDimensionDataflowOutput?)_Dimensions.Where(dim => dim is CellCodeDimensionDataflowOutput).FirstOrDefault();
            if (foundDim != null)
            {
                _Dimensions.Remove(foundDim);
                this.RaisePropertyChanged("HasDataflowOutputDimension");
                ClearCellsForDimension(foundDim);
                UpdateCellKeys();
            }
        }

        /// <summary>
        /// Removes a particular dimension from the build code, and fixes the cells to avoid any duplicate keys.
        /// </summary>
        public void RemoveDimension(ICellCodeDimension dimension)
        {
            try
            {
                try
                {
                    // Duplicate checks stay paused while the dimension is removed and rows left
                    // empty or duplicated are dropped, so each row removal does not trigger a
                    // rescan. Keys are rebuilt only after the flag is reset.
                    _disableAutoDupKeyUpdates = true;
                    _Dimensions.Remove(dimension);
                    ClearCellsForDimension(dimension);
                }
                finally
                {
                    _disableAutoDupKeyUpdates = false;
                }
                UpdateCellKeys();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the dimension as AddDimension does, but recognizes filters by SelectionRule. It
        /// places the dimension at orderIndex with InsertUsingOrder instead of appending it.
        /// Available values are loaded again after the add handler has filled the rows.
        /// </summary>
        public ICellCodeDimension InsertDimension(ISerializor dimensionObject, int orderIndex)
        {
            try
            {
                ICellCodeDimension dim;
                if (dimensionObject is SelectionRule)
                {
                    dim = new CellCodeDimensionFilter((SelectionRule)dimensionObject);
                }
                else if (dimensionObject is IAttribute)
                {
                    dim = new CellCodeDimensionAttribute((IAttribute)dimensionObject);
                }
                else if (dimensionObject is IMetaItem)
                {
                    dim = new CellCodeDimensionMetadata((IMetaItem)dimensionObject);
                }
                else
                {
                    throw DataflowException.CannotBuildSourceCodeDimensionBased(dimensionObject.TypeName);
                }
                _Dimensions.InsertUsingOrder(orderIndex, dim);
                dim.SetAvailableValues();
                UpdateCellKeys();
                return dim;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Refuses a second dataflow output dimension with a user exception. Otherwise it inserts a
        /// new one at orderIndex, and the add handler loads its values and fills the rows.
        /// </summary>
        public ICellCodeDimension InsertDataflowOutputDimension(int orderIndex)
        {
            try
            {
                if (_Dimensions.Where(dim => dim is CellCodeDimensionDataflowOutput).Any())
                {
                    throw DataflowUserException.AudienceSegmentDimensionAlreadyExists();
                }
                CellCodeDimensionDataflowOutput dim = new CellCodeDimensionDataflowOutput();
                _Dimensions.InsertUsingOrder(orderIndex, dim);
                return dim;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Asks each row to recompute its key. It is called after each change to the set of
        /// dimensions made through this class's methods. Failures are logged and rethrown.
        /// </summary>
        private void UpdateCellKeys()
        {
            try
            {
                foreach (CellCodeRow row in _Cells)
                {
                    row.SetCellKey();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Build up a row dynamically based on the first dimension(s).
        /// </summary>
        public CellCodeRow? AddNextCell()
        {
            try
            {
                // With no dimensions, the method returns null. The first dimension's selected
                // values are tried in order, or its default value when none are selected.
                // BuildSingleRow walks the later dimensions depth-first, adds the first
                // combination that is not a duplicate and returns true. For example, with
                // dimensions A {1, 2} and B {x} and an existing row (1, x), the first attempt is a
                // duplicate and (2, x) is added.
                if (_Dimensions.Count == 0)
                    return null;
                ICellCodeDimension dim = _Dimensions[0];

                CellCodeRow? lastRow = null;
                bool succeeded = false;
                if (dim.SelectedValues.Count == 0)
                {
                    succeeded = BuildSingleRow(
                        0,
                        dim.DefaultSelectedValue!,
                        new CellCodeRow(),
                        out lastRow);
                }
                else
                {
                    foreach (var value in dim.SelectedValues)
                    {
                        lastRow = new CellCodeRow();
                        if (BuildSingleRow(
                            0,
                            value,
                            new CellCodeRow(),
                            out lastRow))
                        {
                            succeeded = true;
                            break;
                        }
                    }
                }
                // if there is only one cell, we should allow the user to overwrite the value
                // otherwise we won't allow the new cell to be created.
                if (!succeeded && lastRow != null)
                {
                    // When every attempt is a duplicate, the last combination tried is added
                    // anyway and returned. BuildSingleRow has cleared that row's template link,
                    // and the row handler sets it again on add.
                    _Cells.Add(lastRow);
                }
                return lastRow;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs the full overload with no cell limit and discards the count of added cells.
        /// </summary>
        public bool AddCellsForDimension(ICellCodeDimension dimension)
        {
            return this.AddCellsForDimension(dimension, null, out _);
        }

        /// <summary>
        /// Add cells for newly added input dimensions based on whether their selected values are configured.
        /// </summary>
        public bool AddCellsForDimension(ICellCodeDimension dimension, int? maximumCellsAllowed, out int addedCellsCount)
        {
            try
            {
                // Returns false with a count of 0 when the dimension has no selected values. With
                // no rows yet, one row is created per selected value. Each row holds that value
                // for this dimension and the default value for every other dimension.
                addedCellsCount = 0;

                if (dimension.SelectedValues.Count == 0)
                {
                    // can't add this dimension.  It has no configured values.
                    return false;
                }

                if (this._Cells.Count == 0)
                {
                    // when building the first set of cells, we only use the first dim value
                    // in case the values of this dimension are default connected to a prior one
                    // or the DB returns a different id for each value.
                    foreach (var value in dimension.SelectedValues)
                    {
                        CellCodeRow row = new CellCodeRow();
                        foreach (ICellCodeDimension existingDim in this._Dimensions)
                        {
                            if (existingDim == dimension)
                            {
                                row.DimensionValues.Add(new CellCodeDimensionValue()
                                {
                                    Value = value,
                                    Dimension = dimension
                                });
                            }
                            else
                            {
                                row.DimensionValues.Add(new CellCodeDimensionValue()
                                {
                                    Value = existingDim.DefaultSelectedValue,
                                    Dimension = existingDim
                                });
                            }
                        }
                        // The limit is checked before each add, and returning false keeps the rows
                        // already added. For example, a limit of 2 with values a, b and c adds
                        // rows for a and b, then returns false with a count of 2.
                        if (maximumCellsAllowed != null && this._Cells.Count >= maximumCellsAllowed)
                        {
                            // we've already gone past the max
                            return false;
                        }
                        this._Cells.Add(row);
                        addedCellsCount++;
                    }
                    return true;
                }
                else
                {
                    // disable auto update flags since we are potentially about to resort the cells to deal with rows with WILD cards at the end.
                    try
                    {
                        // Duplicate checks are paused because rows are removed and inserted
                        // throughout the expansion. The finally block turns them back on and
                        // rechecks every row from Order 1.
                        _disableAutoDupKeyUpdates = true;
                        // if there are existing rows, we need to split out each one for each new possible value
                        List<CellCodeRow> unprocessed = _Cells.ToList();
                        // The unprocessed list holds rows not yet visited. The limit for each step
                        // is maximumCellsAllowed plus the number of unvisited rows. With a null
                        // limit, the lifted addition gives null and no limit applies. For example,
                        // a limit of 10 with three rows gives 12 while the first row is handled,
                        // 11 for the second and 10 for the third.
                        int? maximumCellsRemainingAllowed = maximumCellsAllowed + unprocessed.Count;
                        // The loop runs over a snapshot, since rows are removed from and inserted
                        // into _Cells during it.
                        foreach (CellCodeRow theCell in _Cells.ToList())
                        {
                            CellCodeDimensionValue? dV =
                                theCell.DimensionValues.Where(dV => dV.Dimension == dimension).FirstOrDefault();
                            unprocessed.Remove(theCell);
                            maximumCellsRemainingAllowed = maximumCellsAllowed + unprocessed.Count;
                            // A row with a concrete value for this dimension is removed if that
                            // value is no longer selected. A clone is then made for each selected
                            // value, with sampling reset to TakeAll, zero samples and no cell code
                            // override. New rows are inserted from the original row's Order
                            // onwards. A clone reported as not unique is not added; instead, the
                            // insert position moves past the last row that shares its CellKey.
                            if (dV != null && dV.Value != null && !dV.IsAnyValueSelected)
                            {
                                // This cell already has a real value assigned. It is removed if that value is no longer selected,
                                // and a new cell is added for each selected value that does not already exist.
                                int cellOrder = theCell.Order;
                                if (!dimension.SelectedValues.Contains(dV.Value))
                                {
                                    _Cells.Remove(theCell);
                                    addedCellsCount--;
                                }

                                foreach (var value in dimension.SelectedValues)
                                {
                                    CellCodeRow newCell = theCell.Clone();
                                    newCell.SamplingRule = eCellCodeSamplingRule.TakeAll;
                                    newCell.VolumeSample = 0;
                                    newCell.PercentSample = 0;
                                    newCell.ClearOverrideValue();
                                    CellCodeDimensionValue? newDV = newCell.DimensionValues.Where(dV => dV.Dimension == dimension).FirstOrDefault();
                                    newDV!.Value = value;
                                    newCell.Order = _Cells.Count + 1;
                                    // The template link is set before the uniqueness check and
                                    // cleared again when the clone is dropped.
                                    newCell.CellTemplate = this;
                                    if (!newCell.IsUniqueDimensionCombination)
                                    {
                                        // place any further cells after the existing cell with the same key
                                        CellCodeRow? existingCell = _Cells.Where(cl => cl.CellKey == newCell.CellKey).LastOrDefault();
                                        // Example: a row at Order 3 has value a, and the selected
                                        // values are a and b. If the clone for a shares its key
                                        // with row 3, the position becomes 4, so the clone for b
                                        // is inserted at Order 4, right after row 3.
                                        if (existingCell != null && existingCell.Order + 1 > cellOrder)
                                            cellOrder = existingCell.Order + 1;
                                        newCell.CellTemplate = null;
                                    }
                                    else
                                    {
                                        // When the limit is reached, every row still in
                                        // unprocessed is removed from _Cells, the count is lowered
                                        // once for each, and false is returned. The finally block
                                        // still re-enables the checks and rechecks duplicate
                                        // flags.
                                        if (maximumCellsRemainingAllowed != null && this._Cells.Count >= maximumCellsRemainingAllowed)
                                        {
                                            // we're already past the max, so we need to restore to what it was before.
                                            foreach (var addedCell in unprocessed)
                                            {
                                                addedCellsCount--;
                                                _Cells.Remove(addedCell);
                                            }
                                            return false;
                                        }
                                        _Cells.InsertUsingOrder(cellOrder, newCell);
                                        cellOrder++;
                                        addedCellsCount++;
                                    }
                                }
                            }
                            else
                            {
                                // Otherwise, the cell is a WILD card that now needs to be replaced with specific values
                                int originalOrder = theCell.Order;

                                // We first clear out this cell and reduce the cell count
                                if (dV != null && (dV.Value == null || dV.IsAnyValueSelected))
                                    theCell.DimensionValues.Remove(dV);
                                // A wildcard row is one with no entry for this dimension, a null
                                // value, or the any-value choice. Its entry is taken off, the row
                                // is removed, and a clone is inserted at its old position for each
                                // selected value. Replacing one row with three clones therefore
                                // nets +2 in addedCellsCount.
                                _Cells.Remove(theCell);
                                addedCellsCount--;

                                // Then add cells for each value in the dimension
                                foreach (var value in dimension.SelectedValues)
                                {
                                    CellCodeRow newCell = theCell.Clone();
                                    // The new value is placed by the dimension's Order within the
                                    // row's values. A clone flagged as a duplicate has its
                                    // template link cleared and is not added.
                                    newCell.DimensionValues.InsertUsingOrder(dimension.Order, new CellCodeDimensionValue()
                                    {
                                        Value = value,
                                        Dimension = dimension
                                    });
                                    newCell.Order = _Cells.Count + 1;
                                    newCell.CellTemplate = this;
                                    if (newCell.IsDuplicate)
                                        newCell.CellTemplate = null;
                                    else
                                    {
                                        // Same limit handling as in the branch for rows with
                                        // concrete values.
                                        if (maximumCellsRemainingAllowed != null && this._Cells.Count >= maximumCellsRemainingAllowed)
                                        {
                                            // we're already past the max, so we need to restore to what it was before.
                                            foreach (var addedCell in unprocessed)
                                            {
                                                addedCellsCount--;
                                                _Cells.Remove(addedCell);
                                            }
                                            return false;
                                        }
                                        _Cells.InsertUsingOrder(originalOrder, newCell);
                                        originalOrder++;
                                        addedCellsCount++;
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // re-enable
                        _disableAutoDupKeyUpdates = false;

                        // perform a row update to ensure the "IsDuplicate" flag remains correct
                        this.UpdateDuplicateFlags(1);
                    }
                    // Reached only when every row was processed without hitting the limit. By this
                    // point, the finally block has rechecked the duplicate flags of all rows.
                    return true;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Strips the dimension's value from every row, matching by reference. It collects rows
        /// left with no values or now flagged as duplicates, and removes them after the loop
        /// because _Cells cannot change while it is being enumerated. Each removal fires the row
        /// handler, whose duplicate recheck does nothing while RemoveDimension has the checks
        /// paused.
        /// </summary>
        public void ClearCellsForDimension(ICellCodeDimension dimension)
        {
            try
            {
                List<CellCodeRow> cellsToRemove = new List<CellCodeRow>();
                foreach (var row in _Cells)
                {
                    // remove any dimension values that represent the old dimension
                    CellCodeDimensionValue? dV = row.DimensionValues.Where(dV => dV.Dimension == dimension).FirstOrDefault();
                    if (dV != null)
                        row.DimensionValues.Remove(dV);
                    if (row.DimensionValues.Count == 0 || row.IsDuplicate)
                    {
                        // if we end up with a row which has no dimension values, we must remove
                        // this row as it is (by definition) not valid.
                        cellsToRemove.Add(row);
                    }
                }
                foreach (var cell in cellsToRemove)
                {
                    _Cells.Remove(cell);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #region Sorting/Standicizing

        /// <summary>
        /// Ensures that the IsDuplicate flag is correct on each row.  May be called externally after a row re-order.
        /// </summary>
        /// <param name="startingOrderIndex">The order index at which to start processing</param>
        internal void UpdateDuplicateFlags(int startingOrderIndex)
        {
            try
            {
                // Skipped during deserialization and while a bulk edit has checks paused. LoadXML
                // and AddCellsForDimension call it with 1 afterwards, which covers every row. Rows
                // are filtered by Order into a list, SetDuplicateFlag runs on each, and then
                // validation reruns once.
                if (base.IsDeserializing || _disableAutoDupKeyUpdates)
                    return;
                var orderedByKey = _Cells.Where(cell => cell.Order >= startingOrderIndex).ToList();
                foreach (var row in orderedByKey)
                {
                    row.SetDuplicateFlag();
                }
                this.ValidationStateChanged();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Raises the cell value change event on each row from the given order index onwards.
        /// </summary>
        /// <param name="startingOrderIndex">The order index at which to start processing</param>
        internal void UpdateCellValues(int startingOrderIndex)
        {
            // Unlike UpdateDuplicateFlags, it ignores deserialization and the pause flag. Failures
            // are logged and rethrown.
            try
            {
                var orderedByKey = _Cells.Where(cell => cell.Order >= startingOrderIndex).ToList();
                foreach (var row in orderedByKey)
                {
                    row.RaiseCellValueChangeEvent();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region Builder

        /// <summary>
        /// Discards every row and rebuilds the full cross product of selected values, starting from
        /// the first dimension. With no dimensions, or no selected values in the first dimension,
        /// the list stays empty. For example, A {1, 2} and B {x, y} give (1, x), (1, y), (2, x) and
        /// (2, y). No duplicate check or Order assignment happens here.
        /// </summary>
        public void RefreshRows()
        {
            _Cells.Clear();
            if (_Dimensions.Count == 0)
                return;
            ICellCodeDimension dim = _Dimensions[0];
            if (dim.SelectedValues.Count == 0)
                return;
            // The selected values are cast to AttributeConstant as they are enumerated.
            foreach (AttributeConstant value in dim.SelectedValues)
            {
                BuildRows(0, value, new CellCodeRow());
            }
        }

        /// <summary>
        /// Depth-first search for one new row. Each level appends the value for dimension
        /// currentDim. The last level assigns the next Order, links the template, and adds the row
        /// unless it is a duplicate. Deeper levels work on clones, so a rejected branch leaves the
        /// row of the level above unchanged for the next sibling value. A dimension without
        /// selected values contributes its default value. The out parameter ends as the deepest row
        /// tried, which AddNextCell may still add.
        /// </summary>
        private bool BuildSingleRow(int currentDim, AttributeConstant value, CellCodeRow row, out CellCodeRow? lastRow)
        {
            try
            {
                ICellCodeDimension dim = _Dimensions[currentDim];
                lastRow = row;
                row.DimensionValues.Add(new CellCodeDimensionValue()
                {
                    Dimension = dim,
                    Value = value
                });
                if ((currentDim + 1) >= _Dimensions.Count)
                {
                    row.Order = _Cells.Count + 1;
                    row.CellTemplate = this;
                    if (row.IsDuplicate)
                    {
                        row.CellTemplate = null;
                        return false;
                    }
                    this._Cells.Add(row);
                    return true;
                }
                ICellCodeDimension nextDim = _Dimensions[currentDim + 1];
                if (nextDim.SelectedValues.Count == 0)
                {
                    if (BuildSingleRow(currentDim + 1, nextDim.DefaultSelectedValue!, row.Clone(), out lastRow))
                        return true;
                }
                else
                {
                    foreach (var nextValue in nextDim.SelectedValues)
                    {
                        if (BuildSingleRow(currentDim + 1, nextValue, row.Clone(), out lastRow))
                            return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Recursive builder for RefreshRows. Each level appends one value and branches over a
        /// clone for each selected value of the next dimension. Unlike BuildSingleRow, a later
        /// dimension with no selected values ends the branch, and the row is added with values only
        /// up to that point. For example, A {1, 2}, B with nothing selected and C {z} give rows (1)
        /// and (2).
        /// </summary>
        private void BuildRows(int currentDim, AttributeConstant value, CellCodeRow row)
        {
            ICellCodeDimension dim = _Dimensions[currentDim];
            row.DimensionValues.Add(new CellCodeDimensionValue()
            {
                Dimension = dim,
                Value = value
            });
            if ((currentDim + 1) >= _Dimensions.Count)
            {
                this._Cells.Add(row);
                return;
            }
            ICellCodeDimension nextDim = _Dimensions[currentDim + 1];
            if (nextDim.SelectedValues.Count == 0)
            {
                this._Cells.Add(row);
                return;
            }
            foreach (var nextValue in nextDim.SelectedValues)
            {
                BuildRows(currentDim + 1, nextValue, row.Clone());
            }
        }

        #endregion

        /// <summary>
        /// A null dataflow is always allowed. A dataflow is refused when any cell list block
        /// returned by GetBlocks refers to a template with this template's ID, because that input
        /// would then depend on this cell list.
        /// </summary>
        public bool CanAddInputDataflow(DataflowTemplate? inputDataflow)
        {
            if (inputDataflow == null)
                return true;
            if (inputDataflow.GetBlocks<PelneRex.Resonance.Process.Dataflow.ProcessBlock.BlockCellList>(true).Where(cl => cl.CellTemplate != null && cl.CellTemplate.ID == this.ID).Any())
                return false;
            return true;
        }

        /// <summary>
        /// UpdateDuplicateFlags returns early while IsDeserializing is set, so rows added during
        /// the load do not get their flags computed. The flags are computed for all rows once the
        /// base load returns.
        /// </summary>
        public override void LoadXML(System.Xml.Linq.XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            base.LoadXML(elemRoot, param, SharedObjects);

            // Once loaded, ensure duplicate flags are correct
            try
            {
                this.UpdateDuplicateFlags(1);
            }
            catch (Exception)
            {
                // This happens, but the 'cell code' check below will pick it up
            }
        }

        /// <summary>
        /// Builds a new detached list on each read. The input dataflow's embedded rule parameters
        /// come first, and only when a metadata or dataflow output dimension is present. Each
        /// dimension's parameters are then added in dimension order.
        /// </summary>
        public ParameterList<IParameter> Parameters
        {
            get
            {
                ParameterList<IParameter> parameters = ParameterList<IParameter>.CreateDetached();
                if (HasDataflowDimensions && _InputDataflow != null)
                {
                    parameters.AddRange(_InputDataflow.EmbeddedRuleParameters, true);
                }
                foreach (ICellCodeDimension dimension in _Dimensions)
                {
                    parameters.AddRange(dimension.Parameters, true);
                }
                return parameters;
            }
        }

        #region Validation

        /// <summary>
        /// Starts from the base issues and appends messages. Most cell problems are reported once
        /// per kind rather than once per row, while metadata override issues name the cell's Order.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                if (String.IsNullOrEmpty(this.Name))
                {
                    issues.Add(ValidationIssue.PleaseProvideANameForTheCellList());
                }
                else if (this.Name.Length > 100)
                {
                    issues.Add(ValidationIssue.NameExceeds100CharactersInLength());
                }
                if (!String.IsNullOrEmpty(this.Description) && this.Description.Length > 1000)
                {
                    issues.Add(ValidationIssue.DescriptionExceeds1000CharactersInLength());
                }
                // Missing cells are reported only when at least one dimension exists, so an empty
                // template shows a single issue.
                if (_Dimensions.Count == 0)
                {
                    issues.Add(ValidationIssue.PleaseAddAtLeastOneDimension());
                }
                else if (_Cells.Count == 0)
                {
                    issues.Add(ValidationIssue.PleaseAddAtLeastOneCell());
                }
                if (_OutputDataflowDefinition == null)
                {
                    issues.Add(ValidationIssue.NoAudienceDefinitionHasBeenChosen());
                }
                // Metadata and dataflow output dimensions read from the input dataflow, so they
                // require one to be set.
                if (HasDataflowDimensions && this.InputDataflow == null)
                {
                    issues.Add(ValidationIssue.CurrentDimensionsRequireAnInputAudience());
                }
                if (_IsDefaultCellCodeGenerated)
                {
                    if (string.IsNullOrEmpty(_DefaultCellCode))
                    {
                        issues.Add(ValidationIssue.DefaultCellCodeIsMissing());
                    }
                    else if (_DefaultCellCode.Length > 100)
                    {
                        issues.Add(ValidationIssue.DefaultCellCodeExceeds100CharactersInLength());
                    }
                }

                // Ensure we have order attributes if they are seleced.
                if (_SamplingPrioritizationRule == CellCappingPrioritizationRule.CapOnAttributeOrder)
                {
                    // A null or empty list gives one issue. Otherwise, unconfigured entries,
                    // entries whose attribute fails any of the three support checks, and
                    // attributes used more than once are each reported once.
                    if (this._OrderAttributes == null || this._OrderAttributes.Any() == false)
                    {
                        issues.Add(ValidationIssue.NoOrderAttributesHaveBeenConfigured());
                    }
                    else
                    {
                        if (this._OrderAttributes.Where(attr => attr.Attribute == null).Any())
                        {
                            issues.Add(ValidationIssue.MakeSureAllSamplingOrderAttributesHaveBeenConfigured(this.Name));
                        }
                        if (this._OrderAttributes.Where(attr => attr.Attribute != null && (!attr.Attribute.IsSupportedInDataSampler || attr.Attribute.IsGetValueListSupported == false || attr.Attribute.IsSupportedInDatabaseQueries == false)).Any())
                        {
                            issues.Add(ValidationIssue.MakeSureAllSamplingOrderAttributesAreAValidDataTypeForOrdering(this.Name));
                        }
                        if (this._OrderAttributes.Where(attr => attr.Attribute != null).GroupBy(attr => attr.Attribute!.ID).Where(attrG => attrG.Count() > 1).Select(attrG => attrG.Key).Any())
                        {
                            issues.Add(ValidationIssue.SamplingOrderAttributesCannotContainTheSameAttributeMoreThanOnce(this.Name));
                        }
                    }
                }

                // Cell checks
                if (_CodeGenerator is TextMaskCellCodeGenerator && ((TextMaskCellCodeGenerator)_CodeGenerator).GetMinimumLength(_Cells.Count, _Dimensions) > 100)
                    issues.Add(ValidationIssue.CellCodeFormatExceeds100CharactersInLength());
                // The mask check above asks the generator for the minimum code length for the
                // current cell and dimension counts. Duplicate cell codes are checked only for 100
                // rows or fewer. Empty codes are ignored, and each repeated code is reported once:
                // codes A, A, B, A give a single issue for A.
                if (_Cells.Count <= 100)
                {
                    foreach (var dupG in _Cells.Where(cell => !string.IsNullOrEmpty(cell.CellCodeValue)).GroupBy(cell => cell.CellCodeValue).Where(cellG => cellG.Count() > 1).Select(cellG => cellG.Key).ToList())
                    {
                        issues.Add(ValidationIssue.CellCode0IsUsedMoreThanOnce(dupG!));
                    }
                }

                // Validate the input dataflow
                if (_InputDataflow != null && _InputDataflow.IsFileTemplate)
                {
                    issues.Add(ValidationIssue.AudienceFormatIsATemplateAndCannotBeUsedWithinACellList(_InputDataflow.Name));
                }

                // Validate dimensions and their usage
                List<string> dupDimsAdded = new List<string>();
                List<Guid> existingIds = new List<Guid>();
                // Set to false as soon as any metadata dimension exists while the input dataflow
                // is limited to embedded use. The check after the loop turns that into a single
                // issue.
                bool allAreMetadataDimsAndAllowEmbedded = true;
                foreach (ICellCodeDimension? dim in _Dimensions) // Validation issues
                {
                    issues.AddRange(dim.ValidationIssues);

                    Guid existingId = Guid.Empty;
                    string existingName = "";
                    if (dim is CellCodeDimensionAttribute)
                    {
                        CellCodeDimensionAttribute attrDim = dim as CellCodeDimensionAttribute;
                        if (attrDim.Attribute != null)
                        {
                            existingId = attrDim.Attribute.ID;
                            existingName = attrDim.Attribute.Name;
                        }
                        // The attribute's column is compared with the output definition's sample
                        // name field case-insensitively, through ToLower.
                        if (this._OutputDataflowDefinition != null && attrDim.Attribute != null && attrDim.Attribute.DatabaseColumnName.ToLower() == this._OutputDataflowDefinition.SampleNameField.ToLower())
                        {
                            issues.Add(ValidationIssue.AudienceSegmentFieldCannotBeUsedAsADimensionInACellList(_OutputDataflowDefinition.SampleNameField));
                        }
                    }
                    else if (dim is CellCodeDimensionFilter)
                    {
                        CellCodeDimensionFilter filterDim = dim as CellCodeDimensionFilter;
                        if (filterDim.Filter != null)
                        {
                            existingId = filterDim.Filter.ID;
                            existingName = filterDim.Filter.Name;
                        }
                    }
                    else if (dim is CellCodeDimensionMetadata)
                    {
                        CellCodeDimensionMetadata metaDim = dim as CellCodeDimensionMetadata;
                        if (metaDim.MetaItem != null)
                        {
                            existingId = metaDim.MetaItem.ID;
                            existingName = metaDim.MetaItem.Name;
                        }
                        if (_InputDataflow != null && _InputDataflow.IsEmbeddedAudienceOnly)
                        {
                            allAreMetadataDimsAndAllowEmbedded = false;
                        }
                    }
                    else if (dim is CellCodeDimensionDataflowOutput)
                    {
                        if (this._InputDataflow != null)
                        {
                            existingId = _InputDataflow.ID;
                            existingName = PelneRex.Shared.Globalization.Shared.AudienceSegment;
                        }
                    }
                    if (existingId != Guid.Empty)
                    {
                        // Check if the dimension being used is already used elsewhere
                        if (existingIds.Contains(existingId) && !dupDimsAdded.Contains(existingName))
                        {
                            dupDimsAdded.Add(existingName);
                        }
                        else if (!existingIds.Contains(existingId))
                        {
                            existingIds.Add(existingId);
                        }
                    }
                }
                foreach (string dmp in dupDimsAdded)
                {
                    issues.Add(ValidationIssue.DimensionIsUsedMoreThanOnce(dmp));
                }
                // We can't allow metadata dimensions when the input audience is being used as embedded filters only, because there can be many metadata
                // values stored with the same data key.
                if (!allAreMetadataDimsAndAllowEmbedded)
                {
                    issues.Add(ValidationIssue.AudienceMetadataDimensionsCannotBeUsedWithAnInputAudienceWhichIsConfiguredToBeForEmbeddedUseOnly());
                }

                // Validate the cells and their metadata overrides
                bool foundDuplicateCells = false;
                // The flags collect each problem across rows so that it is reported once. The loop
                // assumes rows are ordered by Order and stops at the first row numbered above 100.
                bool foundLongCellCodes = false;
                bool foundUnassignedCells = false;
                bool foundInvalidPercentage = false;
                bool foundEmptyCellCodes = false;
                foreach (var cell in _Cells)
                {
                    if (cell.Order > 100)
                        // we only validate the first 100 because that's the most we display and it takes a long time to validate them all
                        break;
                    if (cell.IsDuplicate)
                    {
                        foundDuplicateCells = true;
                    }
                    // An overridden code longer than 100 characters skips the empty check;
                    // otherwise, a null or empty code is flagged. Volume or Percent sampling with
                    // a zero sample counts as unassigned.
                    if (cell.IsOverridden && cell.CellCodeValue.Length > 100)
                    {
                        foundLongCellCodes = true;
                    }
                    else if (string.IsNullOrEmpty(cell.CellCodeValue))
                    {
                        foundEmptyCellCodes = true;
                    }
                    if (cell.SamplingRule == eCellCodeSamplingRule.Volume && cell.VolumeSample == 0)
                    {
                        foundUnassignedCells = true;
                    }
                    else if (cell.SamplingRule == eCellCodeSamplingRule.Percent && cell.PercentSample == 0)
                    {
                        foundUnassignedCells = true;
                    }
                    if (cell.PercentTotal > 100)
                    {
                        foundInvalidPercentage = true;
                    }
                    if (cell.MetadataOverrides != null)
                    {
                        foreach (IMetaItem item in cell.MetadataOverrides)
                        {
                            // The override is validated on a copy with IsRequired turned off, so a
                            // blank value is not reported as missing and the stored item is left
                            // unchanged. Each issue is formatted through CellMetadataWithFormat
                            // with the cell's Order.
                            IMetaItem validateItem = item.Copy();
                            validateItem.IsRequired = false;
                            foreach (string valIssue in validateItem.ValidationIssues)
                            {
                                issues.Add(ValidationIssue.CellMetadataWithFormat(cell.Order, valIssue));
                            }
                        }
                    }
                }
                if (foundDuplicateCells)
                {
                    issues.Add(ValidationIssue.DuplicateCellSExist());
                }
                if (foundLongCellCodes)
                {
                    issues.Add(ValidationIssue.AtLeastOneCellHasACellCodeThatExceeds100CharactersInLength());
                }
                if (foundUnassignedCells)
                {
                    issues.Add(ValidationIssue.AtLeastOneCellHasASampleValueOfZero());
                }
                if (foundInvalidPercentage)
                {
                    issues.Add(ValidationIssue.PercentageSamplingExceeds100ForSomeCells());
                }
                if (foundEmptyCellCodes)
                {
                    issues.Add(ValidationIssue.AtLeastOneCellHasANoDefinedCellCode());
                }
                return issues;
            }
        }

        #endregion
    }
}
