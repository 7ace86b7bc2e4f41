using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.Parameter
{
    /// <summary>
    /// A plain named parameter (a project variable): a typed value with a default. It is at its
    /// default while its value equals the default value.
    /// </summary>
    [Serializable]
    public class ParameterBasic : SerializorBase, IParameter
    {
        private object? _value;

        [SerializorProperty("dt")]
        public ColumnDataType DataType { get; set; } = ColumnDataType.String;

        [SerializorProperty("v")]
        public object? Value
        {
            get { return _value; }
            set
            {
                _value = value;
                RaisePropertyChanged("Value");
            }
        }

        [SerializorProperty("dv")]
        public object? DefaultValue { get; set; }

        /// <summary>True while the value is the default value.</summary>
        public bool IsDefault => Equals(_value, DefaultValue);

        [SerializorProperty("io")]
        public bool IsOverridden { get; set; }

        /// <summary>The metadata type of the same name as DataType; Other for types metadata has no name for.</summary>
        public MetaItemDataType MetaItemDataType => Enum.TryParse(DataType.ToString(), out MetaItemDataType type) ? type : MetaItemDataType.Other;

        [SerializorProperty("sv")]
        public string? SystemVariableValue { get; set; }

        [SerializorProperty("req")]
        public bool IsRequired { get; set; }

        [SerializorProperty("ud")]
        public bool IsUserDefined { get; set; }

        [SerializorProperty("cat")]
        public string Category { get; set; } = string.Empty;

        public IParameterListBasic ParentCollection { get; set; } = null!;

        [SerializorProperty("wp")]
        public Guid? WikiPageID { get; set; }

        [SerializorProperty("len")]
        public int Length { get; set; }

        [SerializorProperty("anv")]
        public bool AllowNullValues { get; set; }

        /// <summary>The value as serialized (same as Value).</summary>
        public object SerializorValue
        {
            get { return _value!; }
            set { Value = value; }
        }

        [SerializorProperty("udv")]
        public bool UseDefaultValue { get; set; }

        [SerializorProperty("usv")]
        public bool UseSystemVariable { get; set; }

        [SerializorProperty("o")]
        public int Order { get; set; }

        [SerializorProperty("fo")]
        public bool IsFixedOrder { get; set; }

        /// <summary>True when the value must be one of <see cref="ConstrainedValueList"/> (as a metadata item constrained by a list).</summary>
        [SerializorProperty("iCL")]
        public bool IsConstrainedByList { get; set; }

        /// <summary>The values the parameter may take while <see cref="IsConstrainedByList"/> is set.</summary>
        [SerializorProperty("cVL")]
        public ObservableCollection<ContrainedValueItem> ConstrainedValueList { get; set; } = new ObservableCollection<ContrainedValueItem>();

        public IParameter Clone() => (IParameter)CopySerializorObject(true);
    }
}
