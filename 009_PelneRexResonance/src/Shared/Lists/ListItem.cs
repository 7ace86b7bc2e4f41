using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Shared.Lists
{
    /// <summary>
    /// One entry of a managed list: the value that is stored and the name it is shown by. Label is
    /// the text a picker shows and filters on: the name, or the value when there is no name.
    /// Entries are serializable objects, so an entry kept by a setting or a content item (a region
    /// code, say) is stored with it and reports its changes.
    /// </summary>
    [Serializable]
    public class ListItem : SerializorBase
    {
        private string _value = string.Empty;

        public ListItem()
        {
            Name = string.Empty;
        }

        [SerializorProperty("val")]
        public string Value
        {
            get { return _value; }
            set
            {
                if (_value == value)
                {
                    return;
                }
                _value = value;
                RaisePropertyChanged("Value");
            }
        }

        public bool IsSelected { get; set; }

        /// <summary>
        /// For a list that supports filter values: the value of the other field this entry belongs
        /// under (the entry is offered only while that field holds this value); null otherwise.
        /// </summary>
        public object? FilterValue { get; set; }

        public string Label => string.IsNullOrEmpty(Name) ? Value ?? string.Empty : Name;
    }
}
