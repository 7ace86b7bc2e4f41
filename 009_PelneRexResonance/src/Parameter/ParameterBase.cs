using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;

namespace PelneRex.Resonance.Parameter
{
    /// <summary>
    /// Base of the typed parameters that a list holds (metadata items and the like): a named
    /// value with a default. While <see cref="UseDefaultValue"/> is set the value reads as the
    /// default; setting the value to null goes back to the default, and DBNull sets an explicit
    /// empty value. Every change of value is reported to the parent list (undo and value events).
    /// </summary>
    [Serializable]
    public abstract class ParameterBase : SerializorBase, IParameter
    {
        /// <summary>
        /// The stored value (the default is used instead while <see cref="_useDefaultValue"/> is set).
        /// </summary>
        protected object _Value;

        /// <summary>
        /// True while the value reads as the default; new parameters start on their default.
        /// </summary>
        protected bool _useDefaultValue = true;

        private object _defaultValue;
        private ColumnDataType _dataType = ColumnDataType.String;
        private bool _isOverridden;
        private bool _useSystemVariable;
        private string _systemVariableValue;
        private bool _isRequired;
        private bool _isUserDefined = true;
        private string _category = string.Empty;
        private int _length;
        private bool _allowNullValues;
        private Guid? _wikiPageID;

        #region Construction

        protected ParameterBase()
        {
        }

        /// <param name="sName">Name of the parameter.</param>
        /// <param name="sDefault">Default value; the parameter starts on it.</param>
        /// <param name="itemDataType">Data type of the value.</param>
        protected ParameterBase(string sName, object sDefault, ColumnDataType itemDataType)
        {
            _Name = sName;
            _dataType = itemDataType;
            _defaultValue = sDefault;
        }

        /// <summary>
        /// A string parameter (data type String).
        /// </summary>
        protected ParameterBase(string sName, string sDefault)
            : this(sName, sDefault, ColumnDataType.String)
        {
        }

        #endregion

        /// <summary>
        /// What the parameter is called in validation messages.
        /// </summary>
        protected virtual string ValidationTypeName
        {
            get { return "Parameter"; }
        }

        /// <summary>
        /// The value: the default while <see cref="UseDefaultValue"/> is set, otherwise the stored value.
        /// </summary>
        public virtual object Value
        {
            get { return _useDefaultValue ? _defaultValue : _Value; }
            set
            {
                var oldValue = Value;
                if (value == null)
                {
                    // Null goes back to the default.
                    if (_useDefaultValue)
                    {
                        return;
                    }
                    _useDefaultValue = true;
                }
                else if (value == DBNull.Value)
                {
                    // An explicit empty value, kept apart from the default.
                    if (!_useDefaultValue && _Value == null)
                    {
                        return;
                    }
                    _useDefaultValue = false;
                    _Value = null;
                }
                else
                {
                    if (!_useDefaultValue && Equals(_Value, value))
                    {
                        return;
                    }
                    _useDefaultValue = false;
                    _Value = value;
                }

                RaisePropertyChanged("Value");
                RaisePropertyChanged("UseDefaultValue");
                OnValueChange();
                ValidationStateChanged();
                if (ParentCollection != null)
                {
                    ParentCollection.AddUndoRedoParameterValueUpdate(ID, Name, oldValue, Value);
                    ParentCollection.RaiseOnValueChange(this);
                }
            }
        }

        /// <summary>
        /// The stored value as it is serialized, whatever <see cref="UseDefaultValue"/> says; set
        /// without events.
        /// </summary>
        [SerializorProperty("v")]
        public object SerializorValue
        {
            get { return _Value; }
            set { _Value = value; }
        }

        [SerializorProperty("dv")]
        public virtual object DefaultValue
        {
            get { return _defaultValue; }
            set
            {
                if (Equals(_defaultValue, value))
                {
                    return;
                }
                _defaultValue = value;
                RaisePropertyChanged("DefaultValue");
                if (_useDefaultValue)
                {
                    RaisePropertyChanged("Value");
                }
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// True while the value reads as the default value.
        /// </summary>
        [SerializorProperty("udv")]
        public bool UseDefaultValue
        {
            get { return _useDefaultValue; }
            set
            {
                if (_useDefaultValue == value)
                {
                    return;
                }
                _useDefaultValue = value;
                RaisePropertyChanged("UseDefaultValue");
                RaisePropertyChanged("Value");
            }
        }

        /// <summary>
        /// True while the value equals the default value.
        /// </summary>
        public bool IsDefault
        {
            get { return Equals(Value, _defaultValue); }
        }

        [SerializorProperty("dt")]
        public virtual ColumnDataType DataType
        {
            get { return _dataType; }
            set
            {
                if (_dataType == value)
                {
                    return;
                }
                _dataType = value;
                RaisePropertyChanged("DataType");
                RaisePropertyChanged("MetaItemDataType");
                OnDataTypeChange();
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The metadata type of the same name as DataType; Other for types metadata has no name for.
        /// </summary>
        public MetaItemDataType MetaItemDataType
        {
            get { return Enum.TryParse(DataType.ToString(), out MetaItemDataType type) ? type : MetaItemDataType.Other; }
        }

        [SerializorProperty("io")]
        public bool IsOverridden
        {
            get { return _isOverridden; }
            set
            {
                if (_isOverridden == value)
                {
                    return;
                }
                _isOverridden = value;
                RaisePropertyChanged("IsOverridden");
            }
        }

        [SerializorProperty("usv")]
        public bool UseSystemVariable
        {
            get { return _useSystemVariable; }
            set
            {
                if (_useSystemVariable == value)
                {
                    return;
                }
                _useSystemVariable = value;
                RaisePropertyChanged("UseSystemVariable");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("sv")]
        public string SystemVariableValue
        {
            get { return _systemVariableValue; }
            set
            {
                if (_systemVariableValue == value)
                {
                    return;
                }
                _systemVariableValue = value;
                RaisePropertyChanged("SystemVariableValue");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("req")]
        public bool IsRequired
        {
            get { return _isRequired; }
            set
            {
                if (_isRequired == value)
                {
                    return;
                }
                _isRequired = value;
                RaisePropertyChanged("IsRequired");
            }
        }

        [SerializorProperty("ud")]
        public bool IsUserDefined
        {
            get { return _isUserDefined; }
            set
            {
                if (_isUserDefined == value)
                {
                    return;
                }
                _isUserDefined = value;
                RaisePropertyChanged("IsUserDefined");
            }
        }

        [SerializorProperty("cat")]
        public string Category
        {
            get { return _category; }
            set
            {
                if (_category == value)
                {
                    return;
                }
                _category = value;
                RaisePropertyChanged("Category");
            }
        }

        [SerializorProperty("len")]
        public virtual int Length
        {
            get { return _length; }
            set
            {
                if (_length == value)
                {
                    return;
                }
                _length = value;
                RaisePropertyChanged("Length");
            }
        }

        [SerializorProperty("anv")]
        public bool AllowNullValues
        {
            get { return _allowNullValues; }
            set
            {
                if (_allowNullValues == value)
                {
                    return;
                }
                _allowNullValues = value;
                RaisePropertyChanged("AllowNullValues");
            }
        }

        [SerializorProperty("wp")]
        public Guid? WikiPageID
        {
            get { return _wikiPageID; }
            set
            {
                if (_wikiPageID == value)
                {
                    return;
                }
                _wikiPageID = value;
                RaisePropertyChanged("WikiPageID");
            }
        }

        [SerializorProperty("o")]
        public int Order { get; set; }

        [SerializorProperty("fo")]
        public bool IsFixedOrder { get; set; }

        /// <summary>
        /// The list that holds the parameter; it hears of every change of value.
        /// </summary>
        public IParameterListBasic ParentCollection { get; set; }

        /// <summary>
        /// A copy of the parameter.
        /// </summary>
        public virtual IParameter Clone()
        {
            return (IParameter)CopySerializorObject(true);
        }

        /// <summary>
        /// Called after the data type has changed.
        /// </summary>
        protected virtual void OnDataTypeChange()
        {
        }

        /// <summary>
        /// Called after the value has changed.
        /// </summary>
        protected virtual void OnValueChange()
        {
        }

        /// <summary>
        /// Copies this parameter's settings and value onto <paramref name="parameter"/> (a new
        /// instance made by a subclass's copy); the name, ID and parent list are not copied.
        /// </summary>
        protected void CopyBase(IParameter parameter)
        {
            parameter.Description = Description;
            parameter.DataType = DataType;
            parameter.DefaultValue = DefaultValue;
            parameter.SerializorValue = SerializorValue;
            parameter.UseDefaultValue = UseDefaultValue;
            parameter.IsOverridden = IsOverridden;
            parameter.UseSystemVariable = UseSystemVariable;
            parameter.SystemVariableValue = SystemVariableValue;
            parameter.IsRequired = IsRequired;
            parameter.IsUserDefined = IsUserDefined;
            parameter.Category = Category;
            parameter.Length = Length;
            parameter.AllowNullValues = AllowNullValues;
            parameter.WikiPageID = WikiPageID;
            parameter.Order = Order;
            parameter.IsFixedOrder = IsFixedOrder;
        }
    }
}
