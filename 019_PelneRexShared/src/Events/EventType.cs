/*
 * Holds one selectable event type with a name, description and selection flag, raising a property
 * change only when a setter receives a different value.
 */
using PelneRex.Shared.Serialization;
using System.Runtime.Serialization;


namespace PelneRex.Shared.Events
{
    [DataContract]
    public class EventType : PersistanceObjectBase
    {
        /// <summary>
        /// Data-contract members sit on the backing fields under these names, so deserialisation
        /// fills the fields directly and raises no change notifications.
        /// </summary>
        [DataMember(Name = "_Name")]
        private string _name;

        [DataMember(Name = "_Description")]
        private string _description;

        [DataMember(Name = "_IsSelected")]
        private bool _isSelected;

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Equal values return early, so reassigning the same name fires no
                // PropertyChanged.
                if (_name == value)
                    return;

                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description == value)
                    return;

                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected == value)
                    return;

                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }
    }
}
