/*
 * Holds one persisted description-field entry for a campaign: a name, a value, an index, a removed
 * flag, the bound attribute and its column data type. Each property is stored under its short
 * SerializorProperty key. Each setter returns early when the new value equals the current one, so
 * PropertyChanged is raised only on a real change, and the property name is passed to it as a
 * string literal.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    public class SalesforceCampaignDescriptionFieldMapping : PersistanceObjectBase
    {
        private string _name;

        private string _value;

        private int _index;

        private bool _isRemoved;

        private IAttribute _attribute;

        private ColumnDataType _dataType;

        [SerializorProperty("cN")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name == value)
                    return;
                _name = value;
                RaisePropertyChanged("Name");
            }
        }


        [SerializorProperty("cV")]
        public string Value
        {
            get { return _value; }
            set
            {
                if (_value == value)
                    return;
                _value = value;
                RaisePropertyChanged("Value");
            }
        }

        [SerializorProperty("cI")]
        public int Index
        {
            get { return _index; }
            set
            {
                if (_index == value)
                    return;
                _index = value;
                RaisePropertyChanged("Index");
            }
        }

        [SerializorProperty("cIR")]
        public bool IsRemoved
        {
            get { return _isRemoved; }
            set
            {
                // The setter only records the flag and raises the change; it takes no other action
                // on the entry.
                if (_isRemoved == value)
                    return;
                _isRemoved = value;
                RaisePropertyChanged("IsRemoved");
            }
        }

        [SerializorProperty("cAtr")]
        public IAttribute Attribute
        {
            get { return _attribute; }
            set
            {
                // IAttribute is an interface, so == compares references here, and a different
                // instance describing the same attribute still counts as a change.
                if (_attribute == value)
                    return;

                _attribute = value;
                RaisePropertyChanged("Attribute");
            }
        }

        [SerializorProperty("cDT")]
        public ColumnDataType DataType
        {
            get { return _dataType; }
            set
            {
                if (_dataType == value)
                    return;
                _dataType = value;
                RaisePropertyChanged("DataType");
            }
        }
    }
}
