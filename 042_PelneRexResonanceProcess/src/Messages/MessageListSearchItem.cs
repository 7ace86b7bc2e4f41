/*
 * Two serializable, change-notifying items: one pairs a stored file with its latest activation
 * details and status, and the other keys the same details and status by the list's static ID. Each
 * setter compares with == and raises PropertyChanged only when the value differs.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.Messages
{
    [DataContract]
    public class MessageListSearchItem : INotifyPropertyChanged
    {
        #region Properties

        private FileStorageItem _fileItem;
        [DataMember]
        public FileStorageItem FileItem
        {
            get
            {
                return _fileItem;
            }

            set
            {
                // The == comparison means assigning the same instance again raises nothing.
                if (_fileItem == value)
                {
                    return;
                }
                _fileItem = value;
                RaisePropertyChanged("FileItem");
            }
        }

        private MessageListActivationDetails _latestActivationDetails;
        [DataMember]
        public MessageListActivationDetails LatestActivationDetails
        {
            get
            {
                return _latestActivationDetails;
            }

            set
            {
                if (_latestActivationDetails == value)
                {
                    return;
                }
                _latestActivationDetails = value;
                RaisePropertyChanged("LatestActivationDetails");
            }
        }

        private MessageActivationStatus _status;
        [DataMember]
        public MessageActivationStatus Status
        {
            get
            {
                return _status;
            }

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

        #endregion

        /// <summary>
        /// The event is not a data member, so subscribers are not serialized.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when there are subscribers, passing the given property name.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Like the search item, but identified by the list's static ID instead of a file item.
    /// </summary>
    [DataContract]
    public class MessageListStatusItem : INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// An auto-property, so changing this ID raises no PropertyChanged.
        /// </summary>
        [DataMember]
        public Guid MessageListStaticID { get; set; }

        private MessageListActivationDetails _latestActivationDetails;
        [DataMember]
        public MessageListActivationDetails LatestActivationDetails
        {
            get
            {
                return _latestActivationDetails;
            }

            set
            {
                if (_latestActivationDetails == value)
                {
                    return;
                }
                _latestActivationDetails = value;
                RaisePropertyChanged("LatestActivationDetails");
            }
        }

        private MessageActivationStatus _status;
        [DataMember]
        public MessageActivationStatus Status
        {
            get
            {
                return _status;
            }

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

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same notification helper as on MessageListSearchItem.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
