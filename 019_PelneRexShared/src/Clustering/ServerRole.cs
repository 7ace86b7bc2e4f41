/*
 * Serializable description of one server role, which tells listeners when its state changes. Each
 * property setter compares the new value with the stored one and raises PropertyChanged only on a
 * real change, so listeners get no redundant notifications. Name and Description are fixed by the
 * constructor through private setters. Status, StatusMessage and Version stay writable by any
 * caller. Both constructors start Status at Unknown.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace PelneRex.Shared.Clustering
{
    [DataContract]
    public class ServerRole : INotifyPropertyChanged
    {
        private string _name;
        private string _description;
        private ClusterStatus _status;
        private string _statusMessage;
        private string _version;

        public event PropertyChangedEventHandler PropertyChanged;

        public ServerRole() 
        {
            Status = ClusterStatus.Unknown;
        }

        public ServerRole(string name, string description) 
        {
            Name = name;
            Description = description;
            Status = ClusterStatus.Unknown;
        }

        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }
            // Private setter: code outside the class cannot rename a role after construction, but
            // DataContract serialization can still fill the member.
            private set
            {
                // Assigning an equal string (compared by content, or both null) returns early, so
                // no event fires.
                if (_name == value)
                {
                    return;
                }
                _name = value;
                RaisePropertyChanged("Name");
            }
        }

        [DataMember]
        public string Description
        {
            get
            {
                return _description;
            }
            private set
            {
                if (_description == value)
                {
                    return;
                }
                _description = value;
                RaisePropertyChanged("Description");
            }
        }

        [DataMember]
        public ClusterStatus Status
        {
            get
            {
                return _status;
            }

            // Public setter, so outside code can report status changes; each actual change raises
            // PropertyChanged with "Status".
            set
            {
                if (_status == value)
                {
                    return;
                }
                _status = value;
                RaisePropertyChanged("Status");
            }
        }

        [DataMember]
        public string StatusMessage
        {
            get
            {
                return _statusMessage;
            }

            set
            {
                if (_statusMessage == value)
                {
                    return;
                }
                _statusMessage = value;
                RaisePropertyChanged("StatusMessage");
            }
        }

        [DataMember]
        public string Version
        {
            get
            {
                return _version;
            }
            set
            {
                if (_version == value)
                {
                    return;
                }
                _version = value;
                RaisePropertyChanged("Version");
            }
        }

        /// <summary>
        /// With no subscribers the event is null and nothing is raised; the name passed must match
        /// the property so listeners can tell which value changed.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
