/*
 * Property-changed event arguments that also carry a flag, fixed at construction, saying whether
 * the change was already raised.
 */
using System.ComponentModel;

namespace PelneRex.Shared.Serialization
{
    public class TrackedPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        public TrackedPropertyChangedEventArgs(string propertyName, bool hasRaisedPropertyChanged) : base(propertyName)
        {
            HasRaisedPropertyChanged = hasRaisedPropertyChanged;
        }

        public bool HasRaisedPropertyChanged { get; }
    }
}
