using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// One value in an attribute's value list, with its display translation and how many rows hold it.
    /// </summary>
    [Serializable]
    public class ValueAttribute : INotifyPropertyChanged
    {
        private string? _translation;
        private long? _count;

        public ValueAttribute()
        {
        }

        public ValueAttribute(IAttribute? attribute, object? value)
        {
            Attribute = attribute;
            Value = value;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public IAttribute? Attribute { get; set; }

        [SerializorProperty("v")]
        public object? Value { get; set; }

        /// <summary>The text shown for the value; the value itself when there is none.</summary>
        [SerializorProperty("t")]
        public string Translation
        {
            get { return string.IsNullOrEmpty(_translation) ? Convert.ToString(Value) ?? string.Empty : _translation; }
            set
            {
                _translation = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Translation"));
            }
        }

        [SerializorProperty("c")]
        public long? Count
        {
            get { return _count; }
            set
            {
                _count = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Count"));
            }
        }

        public override string ToString() => Translation;
    }
}
