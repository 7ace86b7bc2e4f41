using System;

namespace PelneRex.Resonance.Shared.Lists
{
    /// <summary>
    /// One entry of a managed list: the value that is stored and the name it is shown by. Label is
    /// the text a picker shows and filters on: the name, or the value when there is no name.
    /// </summary>
    [Serializable]
    public class ListItem
    {
        public string Name { get; set; } = string.Empty;

        public string Value { get; set; } = string.Empty;

        public bool IsSelected { get; set; }

        /// <summary>
        /// For a list that supports filter values: the value of the other field this entry belongs
        /// under (the entry is offered only while that field holds this value); null otherwise.
        /// </summary>
        public object? FilterValue { get; set; }

        public string Label => string.IsNullOrEmpty(Name) ? Value ?? string.Empty : Name;
    }
}
