using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Resonance.Interactions
{
    /// <summary>
    /// A MetaItem that has a basic data type (int, string, float, bool, datetime)
    /// </summary>
    public class MetaItemBasic : MetaItemBase
    {
        #region Fields

        private bool _IsConstrainedByList;
        private ObservableCollection<ContrainedValueItem> _ConstrainedValueList;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of a MetaItemBasic.
        /// </summary>
        /// <param name="sName">The name of the new meta item.</param>
        /// <param name="sDefault">The default value.</param>
        /// <param name="itemDataType">The type of the default value (and result value).</param>
        /// <param name="suppressEvents">false if value should be serializable, true if in design mode.</param>
        public MetaItemBasic(string sName, object sDefault, ColumnDataType itemDataType, bool suppressEvents)
            : base(sName, sDefault, itemDataType)
        {
            this.IsConstrainedByList = false;

            // Prevent change events being raised in the design mode.
            if (suppressEvents)
            {
                // Writing the field skips the setter, so no CollectionChanged handler is attached
                // and no property change is raised.
                this._ConstrainedValueList = [];
            }
            else
            {
                this.ConstrainedValueList = [];
            }
        }

        /// <summary>
        /// Creates a new instance of a MetaItemBasic
        /// </summary>
        /// <param name="sName">The name of the new meta item.</param>
        /// <param name="sDefault">The default value.</param>
        /// <param name="itemDataType">The type of the default value (and result value).</param>
        public MetaItemBasic(string sName, object sDefault, ColumnDataType itemDataType)
            : base(sName, sDefault, itemDataType)
        {
            this.IsConstrainedByList = false;
            this.ConstrainedValueList = [];
        }

        /// <summary>
        /// Creates a new instance of a MetaItemBasic.  Sets the data type to String.
        /// </summary>
        /// <param name="sName">The name of the new meta item.</param>
        /// <param name="sDefault">The default value.</param>
        public MetaItemBasic(string sName, string sDefault)
            : base(sName, sDefault)
        {
            this.IsConstrainedByList = false;
            this.ConstrainedValueList = [];
        }

        /// <summary>
        /// Creates a new instance of a MetaItemBasic
        /// </summary>
        public MetaItemBasic()
        {
            this.IsConstrainedByList = false;
            this.ConstrainedValueList = [];
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the sub type name of the meta item.
        /// </summary>
        public override string SubTypeName { get { return "Basic"; } }

        /// <summary>
        /// Called after the data type has changed, this clears the list of valid constrained values if the DataType
        /// is anything except String, as you can only use valid constrained values with strings.
        /// </summary>
        protected override void OnDataTypeChange()
        {
            base.OnDataTypeChange();

            // Value lists apply only to strings, so any other data type drops the constraint and
            // its entries.
            if (this.DataType != ColumnDataType.String && this.IsConstrainedByList)
            {
                this.IsConstrainedByList = false;
                this.ConstrainedValueList.Clear();
            }
        }

        #endregion

        /// <summary>
        /// Get or sets a value indicating whether the MetaItemBasic
        /// instance has a value restricted by a list of possible values.
        /// </summary>
        [SerializorProperty("iCL", Order = 2)]
        public bool IsConstrainedByList
        {
            get { return _IsConstrainedByList; }
            set
            {
                if (_IsConstrainedByList != value)
                {
                    _IsConstrainedByList = value;
                    RaisePropertyChanged("IsConstrainedByList");
                    // Validation is raised before the list changes. The clear or add below fires
                    // CollectionChanged, which raises it again once the list is updated.
                    ValidationStateChanged();

                    if (_IsConstrainedByList == false)
                    {
                        // Turning constraint off empties the list, so any entries are lost.
                        _ConstrainedValueList.Clear();
                    }
                    else
                    {
                        // Turning constraint on with an empty list seeds it with the default
                        // value, so the default is a valid choice from the start.
                        if (_ConstrainedValueList.Count == 0 && DefaultValue != null)
                        {
                            _ConstrainedValueList.Add(new ContrainedValueItem()
                            {
                                Value = DefaultValue.ToString()!
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set IsConstrainedByList without raising property changed events. 
        /// </summary>
        public bool IsConstrainedByList_Silent
        {
            set { _IsConstrainedByList = value; }
            get { return _IsConstrainedByList; }
        }

        /// <summary>
        /// Get or sets a collection of ContrainedValueItem
        /// instances which describe the possible constrained values.
        /// </summary>
        [SerializorProperty("cVL", Order = 3)]
        public ObservableCollection<ContrainedValueItem> ConstrainedValueList
        {
            get { return _ConstrainedValueList; }
            set
            {
                if (_ConstrainedValueList != value)
                {
                    if (_ConstrainedValueList != null)
                    {
                        // The handler is moved from the old list to the new one, so only the
                        // current list sets parents and raises edit and validation changes.
                        _ConstrainedValueList.CollectionChanged -= _ConstrainedValueList_CollectionChanged;
                    }
                    _ConstrainedValueList = value;
                    if (_ConstrainedValueList != null)
                    {
                        _ConstrainedValueList.CollectionChanged += _ConstrainedValueList_CollectionChanged;
                    }
                    RaisePropertyChanged("ConstrainedValueList");
                }
            }
        }

        /// <summary>
        /// Sets the constrained values list without registering for change events or raising property changed events.
        /// </summary>
        /// <param name="constrainedValueList">The new constrained values list.</param>
        public void SilentlySetConstrainedValueList(ObservableCollection<ContrainedValueItem> constrainedValueList)
        {
            // The handler is not attached here, so items added to this list later get no Parent
            // and raise no validation change.
            _ConstrainedValueList = constrainedValueList;
        }

        /// <summary>
        /// Adds a new ContrainedValueItem instance to the constrained values list.
        /// </summary>
        /// <param name="name">The item name.</param>
        /// <returns>The new constrained item.</returns>
        public ContrainedValueItem AddConstrainedItemString(string name)
        {
            if (this.DataType != ColumnDataType.String)
            {
                throw InteractionsUserException.ValueListsCanOnlyBeUsedWithStringDataType();
            }
            string newName = name;
            int count = 1;
            // Repeated names get a counter appended, starting at 2. Adding "Red" when "Red" and
            // "Red 2" exist gives "Red 3".
            while (this._ConstrainedValueList.Where(cvl => cvl.Value.ToString() == newName).Any())
            {
                count++;
                newName = String.Format("{0} {1}", name, count.ToString());
            }


            ContrainedValueItem result = new ContrainedValueItem();
            result.Value = newName;

            this._ConstrainedValueList.Add(result);
            if (!IsConstrainedByList)
            {
                // The list now has an entry, so the setter finds it non-empty and does not add the
                // default as well.
                IsConstrainedByList = true;
            }

            return result;
        }

        /// <summary>
        /// Sets the parent of newly added items when the constrained values list changes.
        /// </summary>
        void _ConstrainedValueList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only Add sets Parent. Items brought in by Replace or Reset keep their old
                // parent.
                foreach (ContrainedValueItem i in e.NewItems!)
                {
                    i.Parent = this;
                }
            }

            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Copies the contents of this MetaItemBasic as a new instance.
        /// </summary>
        /// <param name="suppressEvents">Set to true to suppress events during instance population.</param>
        /// <returns>The new MetaItemBasic instance.</returns>
        public override IMetaItem Copy(bool suppressEvents)
        {
            var result = new MetaItemBasic(
                this.Name,
                this.DefaultValue,
                this.DataType,
                suppressEvents)
            {
                IsConstrainedByList = this.IsConstrainedByList
            };
            // The copy is given its own list holding copies of this item's entries, so edits to
            // either list stay separate.
            var copiedList = new ObservableCollection<ContrainedValueItem>(this.ConstrainedValueList.Select(i => new ContrainedValueItem() { Value = i.Value, Parent = result }));
            if (suppressEvents)
                result.SilentlySetConstrainedValueList(copiedList);
            else
                result.ConstrainedValueList = copiedList;

            return CopyBaseMeta(result);
        }

        /// <summary>
        /// Get the value for use during execution.
        /// </summary>
        public override object GetValue(IBlockOutput Output, IProcessInstance procInstance)
        {
            if (this.DataType == ColumnDataType.String &&
                this.Value is String)
            {
                var valueToPopulate = (this.Value as String)!;
                int startIndex = valueToPopulate.IndexOf('{');
                while (startIndex >= 0)
                {
                    int endIndex = valueToPopulate.IndexOf('}', startIndex);

                    // IndexOf returns -1 when no closing brace follows, so an unmatched opening
                    // brace ends substitution and the rest of the text is returned unchanged.
                    if (endIndex < startIndex)
                        break;

                    // For "a{X}b" the braces are at 1 and 3, so the name is the one character
                    // between them, "X".
                    var parameterName = valueToPopulate.Substring(startIndex + 1, endIndex - startIndex - 1);

                    if (!String.IsNullOrEmpty(parameterName))
                    {
                        if (procInstance.ParameterExists(parameterName))
                        {
                            var parameter = procInstance.GetParameter(parameterName);
                            // A parameter that is not an IMetaItem is taken to be an
                            // IMetadataListItem and its stored Value is used as text.
                            var value = (parameter is IMetaItem metaItem) ? metaItem.GetValue(Output, procInstance).ToString() : ((parameter as IMetadataListItem)!.Value!).ToString();
                            // Each occurrence of the placeholder is replaced in turn. For
                            // "Run {Id}-{Id}" with Id = 7 the result is "Run 7-7".
                            valueToPopulate = valueToPopulate.Substring(0, startIndex) + value + valueToPopulate.Substring(endIndex + 1);
                            // The search resumes after the inserted text, so a value that itself
                            // contains a placeholder is left as written.
                            startIndex = valueToPopulate.IndexOf('{', startIndex + (value?.Length ?? 0));
                        }
                        else
                        {
                            // An unknown name is left in the output as written, and the search
                            // moves past its closing brace.
                            startIndex = valueToPopulate.IndexOf('{', endIndex);
                        }
                    }
                    else
                    {
                        // Empty braces "{}" are skipped and kept in the output.
                        startIndex = valueToPopulate.IndexOf('{', endIndex);
                    }
                }

                return valueToPopulate;
            }
            else
            {
                return this.Value!;
            }
        }

        /// <summary>
        /// Gets any validation issues with this meta item
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> result = base.ValidationIssues;

                // Local validation logic
                string name = this.Name;
                if (this._IsConstrainedByList)
                {
                    if (this.DefaultValue == null)
                    {
                        // With no default, the list must hold an empty-string entry for the item
                        // to be valid.
                        if (!ConstrainedValueList.Where(vI => vI.Value != null && vI.Value.ToString() == String.Empty).Any())
                        {
                            result.Add(ValidationIssue.DefaultValueDoesNotAppearInTheConstrainedValueList(name));
                        }
                    }
                    if (this.DefaultValue != null)
                    {
                        if (!ConstrainedValueList.Where(vI => vI.Value != null && vI.Value.ToString() == this.DefaultValue.ToString()).Any())
                        {
                            result.Add(ValidationIssue.DefaultValueDoesNotAppearInTheConstrainedValueList(name));
                        }
                    }
                    // Only string entries are checked against the 100 character limit.
                    if (this._ConstrainedValueList.Where(cvl => cvl.Value != null && cvl.Value is string && ((string)cvl.Value).Length > 100).Any())
                    {
                        result.Add(ValidationIssue.ConstrainedValueCanBeAMaximumOf100Characters(name));
                    }
                    // Entries are grouped by their text form, so values that render the same count
                    // as duplicates. Each repeated value is reported once.
                    foreach (string duplicate in _ConstrainedValueList.Where(val => val.Value != null).GroupBy(val => val.Value.ToString()!).Where(valG => valG.Count() > 1).Select(valG => valG.Key).ToList())
                    {
                        result.Add(ValidationIssue.TheConstrainedValueAppearsMoreThanOnce(name, duplicate));
                    }
                }
                if (this.UseSystemVariable)
                {
                    if (this.SystemVariableValue == null || String.IsNullOrEmpty(this.SystemVariableValue))
                    {
                        result.Add(ValidationIssue.ASystemVariableValueMustBeSuppliedIfUseSystemVariableIsChecked());
                    }
                }
                // Return complete set
                return result;
            }
        }
    }
}
