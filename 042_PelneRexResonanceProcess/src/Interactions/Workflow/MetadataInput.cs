/*
 * Tracks the values entered for one named metadata field and reports every change through a single
 * PropertyChanged notification. Replacing the name or the collection, and adding or removing items
 * in the collection, all raise the event with the same property name. The handler moves to
 * whichever collection is currently assigned.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class MetadataInput : INotifyPropertyChanged 
    {
        public MetadataInput(string metaName)
        {
            this.MetaName = metaName;
            // Assigning through the setter subscribes to this initial collection, so edits made
            // from the start are reported.
            this.Values = new ObservableCollection<string>();
        }

        private string _MetaName;
        public string MetaName
        {
            get
            {
                return _MetaName;
            }
            set
            {
                if (_MetaName == value)
                    return;
                _MetaName = value;
                RaisePropertyChanged();
            }
        }

        private ObservableCollection<string> _values;
        public ObservableCollection<string> Values
        {
            get
            {
                return _values;
            }
            set
            {
                if (_values == value)
                    return;
                if (_values != null)
                {
                    // The handler is detached from the old collection so that later edits to it no
                    // longer raise events for this object.
                    _values.CollectionChanged -= _values_CollectionChanged;
                }
                _values = value;
                // A null collection is accepted; in that case no handler is attached.
                if (_values != null)
                {
                    _values.CollectionChanged += _values_CollectionChanged;
                }
                RaisePropertyChanged();
            }
        }

        private void _values_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged();
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        private void RaisePropertyChanged()
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("InputMeta"));
        }
    }
}
