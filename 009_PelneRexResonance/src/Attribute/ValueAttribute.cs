using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// One value in an attribute's value list, with its display translation and how many rows hold it.
    /// Value lists are stored as DataContract XML (AttributeValueService), so only the value, the
    /// translations, the counts and the null flag are data members; the owning attribute is not.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ValueAttribute : INotifyPropertyChanged
    {
        private string? _translation;
        private string? _translationValue;
        private long? _count;

        public ValueAttribute()
        {
        }

        public ValueAttribute(IAttribute? attribute, object? value)
        {
            Attribute = attribute;
            Value = value;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler? PropertyChanged;

        public IAttribute? Attribute { get; set; }

        [SerializorProperty("v")]
        [DataMember]
        public object? Value { get; set; }

        /// <summary>
        /// The text shown for the value: the user's translation when there is one, else the text set
        /// by the loader (such as the null entry's label), else the value itself.
        /// </summary>
        [SerializorProperty("t")]
        [DataMember]
        public string Translation
        {
            get
            {
                if (HasTranslation)
                {
                    return _translationValue!;
                }
                return string.IsNullOrEmpty(_translation) ? Convert.ToString(Value) ?? string.Empty : _translation;
            }
            set
            {
                _translation = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Translation"));
            }
        }

        /// <summary>The translation a user gave the value; kept across value refreshes.</summary>
        [SerializorProperty("tv")]
        [DataMember]
        public string? TranslationValue
        {
            get { return _translationValue; }
            set
            {
                _translationValue = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("TranslationValue"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Translation"));
            }
        }

        public bool HasTranslation => !string.IsNullOrEmpty(_translationValue);

        /// <summary>Rows of the attribute's table holding the value; -1 when the last load no longer returned it, -2 when unknown.</summary>
        [SerializorProperty("tc")]
        [DataMember]
        public long TableCount { get; set; }

        /// <summary>Resolution keys holding the value (the same negative markers as <see cref="TableCount"/>).</summary>
        [SerializorProperty("rc")]
        [DataMember]
        public long ResolutionCount { get; set; }

        /// <summary>True for the entry that counts the rows where the attribute is null.</summary>
        [SerializorProperty("nc")]
        [DataMember]
        public bool IsNullCount { get; set; }

        [SerializorProperty("c")]
        [DataMember]
        public long? Count
        {
            get { return _count; }
            set
            {
                _count = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Count"));
            }
        }

        /// <summary>The value as a constant of the attribute's data type (String without an attribute).</summary>
        public AttributeConstant GetConstant()
        {
            return new AttributeConstant(Value, Attribute?.DataType ?? ColumnDataType.String);
        }

        public override string ToString() => Translation;
    }
}
