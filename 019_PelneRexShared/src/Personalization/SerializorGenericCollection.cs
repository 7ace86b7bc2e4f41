/*
 * Wraps a list of ISerializor objects in one serializable object, storing the list under the "sO"
 * property name.
 */
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
namespace PelneRex.Shared.Personalization
{
    public class SerializorGenericCollection : SerializorBase
    {
        public SerializorGenericCollection()
        {
            _objects = new List<ISerializor>();
        }

        private List<ISerializor> _objects;

        [SerializorProperty("sO")]
        public List<ISerializor> Objects
        {
            get
            {
                return _objects;
            }
            set
            {
                // Reassigning the same list instance returns early without notifying, and changing
                // the list's contents in place never notifies.
                if(_objects == value)
                {
                    return;
                }
                _objects = value;
                RaisePropertyChanged("Objects");
            }
        }
    }
}
