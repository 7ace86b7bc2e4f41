/*
 * Models one dimension of a cell code list: the values it can take and the values chosen for it.
 * Two observable lists are kept in step: SelectedValues, and a mirror that also holds a default
 * Any value at index 0. Changes to SelectedValues reach the mirror through the collection-change
 * handler. Cells in the parent template that point at a removed value are reset to the default,
 * and edit status and validation are refreshed. Subclasses supply the attribute, the available
 * values and whether custom values are allowed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Dataflow
{
    public abstract class CellCodeDimensionBase : SerializorBase, ICellCodeDimension
    {
        protected List<AttributeConstant> _AvailableValues;
        public abstract IAttribute GetAttribute();
        public List<AttributeConstant> AvailableValues
        {
            get { return _AvailableValues; }
        }
        /// <summary>
        /// The default Any value is created first so it can seed the mirror at index 0. Assigning
        /// SelectedValues through its setter subscribes the change handler before any item is
        /// added.
        /// </summary>
        protected CellCodeDimensionBase()
        {
            _defaultSelectedValue = new AttributeConstant("Any value", "Any");
            _AvailableValues = new List<AttributeConstant>();
            SelectedValues = new ObservableCollection<AttributeConstant>();
            SelectedValuesIncludingDefault = new ObservableCollection<AttributeConstant>()
            {
                _defaultSelectedValue,
            };
        }
        public virtual ParameterList<IParameter> Parameters => ParameterList<IParameter>.CreateDetached();
        [SerializorProperty("selV", PropogateSaveStatus = true)]
        public ObservableCollection<AttributeConstant> SelectedValues
        {
            get
            {
                return _selectedValues;
            }
            // Replacing the collection moves the change subscription to the new one, so only the
            // current collection's changes reach the mirror. Assigning the same instance does
            // nothing.
            set
            {
                if (_selectedValues == value) return;
                if (_selectedValues != null)
                    SelectedValues.CollectionChanged -= SelectedValues_CollectionChanged;

                _selectedValues = value;

                if (_selectedValues != null)
                    SelectedValues.CollectionChanged += SelectedValues_CollectionChanged;

                RaisePropertyChanged("SelectedValues");
            }
        }
        private ObservableCollection<AttributeConstant> _selectedValues;

        [SerializorProperty("dSV")]
        public AttributeConstant DefaultSelectedValue
        {
            get
            {
                return _defaultSelectedValue;
            }
            // Keeps the default at index 0 of the mirror: the old default is removed and the new
            // one is inserted at the front. Either step is skipped when the value or the mirror is
            // null.
            set
            {
                if (_defaultSelectedValue == value) return;


                if (_defaultSelectedValue != null && _selectedValuesIncludingDefault != null)
                {
                    _selectedValuesIncludingDefault.Remove(_defaultSelectedValue);
                }

                _defaultSelectedValue = value;

                if (_defaultSelectedValue != null && _selectedValuesIncludingDefault != null)
                {
                    _selectedValuesIncludingDefault.Insert(0, _defaultSelectedValue);
                }

                RaisePropertyChanged("DefaultSelectedValue");
            }
        }
        private AttributeConstant _defaultSelectedValue;

        public ObservableCollection<AttributeConstant> SelectedValuesIncludingDefault
        {
            get
            {
                return _selectedValuesIncludingDefault;
            }
            set
            {
                if (_selectedValuesIncludingDefault == value) { return; }

                _selectedValuesIncludingDefault = value;
            }
        }
        private ObservableCollection<AttributeConstant> _selectedValuesIncludingDefault;

        public ColumnDataType DataType
        {
            get
            {
                // Falls back to String when the subclass gives no attribute.
                var attribute = GetAttribute();
                    return attribute?.DataType ?? ColumnDataType.String;
            }
        }

        /// <summary>
        /// Add, Remove and Reset are mirrored. Replace and Move leave the mirror list
        /// unchanged.
        /// </summary>
        void SelectedValues_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                // Each added item is appended to the mirror and watched for Value changes.
                foreach (AttributeConstant newItem in e.NewItems)
                {
                    _selectedValuesIncludingDefault.Add(newItem);
                    newItem.PropertyChanged += item_PropertyChanged;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (AttributeConstant oldItem in e.OldItems)
                {
                    oldItem.PropertyChanged -= item_PropertyChanged;

                    // Cells of the parent template whose value for this dimension is the removed
                    // item are collected first. They are reset to the default once the item leaves
                    // the mirror, so no cell keeps a value that is no longer selectable.
                    var seats = new List<CellCodeDimensionValue>();

                    if (ParentTemplate != null)
                    {
                        foreach (CellCodeRow row in ParentTemplate.Cells)
                        {
                            // Only the row's first value whose Dimension is this one is checked.
                            CellCodeDimensionValue seat = row.DimensionValues.Where(dV => dV.Dimension == this).FirstOrDefault();

                            if (seat != null && seat.Value == oldItem)
                            {
                                seats.Add(seat);
                            }
                        }
                    }

                    _selectedValuesIncludingDefault.Remove(oldItem);

                    foreach (CellCodeDimensionValue seat in seats)
                    {
                        seat.Value = DefaultSelectedValue;
                    }
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                // Reset carries no old items, so removals are found by difference: mirror entries
                // other than the default that SelectedValues no longer holds. For example, mirror
                // [Any, A, B] after SelectedValues.Clear() gives removed [A, B], and cells using A
                // or B then fall back to Any.
                var removed = _selectedValuesIncludingDefault.Where(v => v != _defaultSelectedValue && !_selectedValues.Contains(v)).ToList();
                foreach (AttributeConstant oldItem in removed)
                {
                    oldItem.PropertyChanged -= item_PropertyChanged;
                    _selectedValuesIncludingDefault.Remove(oldItem);
                }

                if (ParentTemplate != null)
                {
                    foreach (CellCodeRow row in ParentTemplate.Cells)
                    {
                        CellCodeDimensionValue seat = row.DimensionValues.Where(dV => dV.Dimension == this).FirstOrDefault();

                        if (seat != null && removed.Contains(seat.Value))
                        {
                            seat.Value = DefaultSelectedValue;
                        }
                    }
                }
            }

            // Runs for every action, Replace and Move included, marking the dimension edited and
            // refreshing validation.
            this.PropogateEditStatus();
            ValidationStateChanged();
        }

        void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to an item's Value counts as an edit.
            if (e.PropertyName == "Value")
            {
                this.PropogateEditStatus();
                ValidationStateChanged();
            }
        }


        public void SelectAll()
        {
            foreach (var availableValue in AvailableValues)
            {

                // Compares the string of each selected item's Value with the available item's
                // string. Each Add goes through the change handler, so new picks also reach the
                // mirror and are watched.
                if (!SelectedValues.Where(sv => sv.Value.ToString() == availableValue.ToString()).Any())
                {
                    SelectedValues.Add(availableValue);
                }
            }
        }

        [ParentSerializorObject]
        public CellListTemplate ParentTemplate { get; set; }

        public override List<string> ValidationIssues
        {
            get
            {
                var returnValue = base.ValidationIssues;
                // Null values are ignored and the rest are grouped by string, case-sensitively.
                // For example, selections A, a, A add one issue, and several repeated groups still
                // add only one.
                if (_selectedValues.Where(selV => selV.Value != null).GroupBy(selV => selV.Value.ToString()).Where(selVG => selVG.Count() > 1).Select(selVG => selVG.Key).Any())
                {
                    returnValue.Add(ValidationIssue.ADimensionContainsDuplicateSelectedValues());
                }
                return returnValue;
            }
        }

        public abstract bool CanAddCustomSelectedValues { get; }


        public abstract bool AreAvailableValuesPopulated { get; }

        public abstract void SetAvailableValues();

        public bool IsFixedOrder
        {
            // Always false; assignments are ignored.
            get { return false; }
            set { }
        }

        private int _Order;
        public int Order
        {
            get { return _Order; }
            set
            {
                // The change is raised only when the order actually differs.
                if (_Order == value) { return; }
                _Order = value;
                RaisePropertyChanged("Order");
            }
        }
    }
}
