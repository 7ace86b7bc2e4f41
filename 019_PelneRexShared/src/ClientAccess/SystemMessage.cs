namespace PelneRex.Shared.ClientAccess
{
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    using PelneRex.Shared.Serialization;

    /// <summary>
    /// Represents a single system message
    /// </summary>
    [DataContract]
    public class SystemMessage : PersistanceObjectBase
    {
        #region Internal properties

        private int _messageID;
        private string _message;
        private DateTime _messageStartDate;
        private DateTime _messageEndDate;
        private bool _isAllClientMessage;
        private ObservableCollection<Guid> _clientIDs;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SystemMessage()
        {
            // Set through the property so that the collection handler is attached and changes to
            // the client list mark the message as edited.
            this.ClientIDs = new ObservableCollection<Guid>();
            // Set after ClientIDs, so the state ends as Added whatever that assignment did.
            this.PersistanceState = ePersistanceState.Added;
        }

        #region Serialized Properties

        /// <summary>
        /// Access to the Message ID field.
        /// </summary>
        [DataMember(Order = 1)]
        public int MessageID
        {
            get
            {
                return this._messageID;
            }

            set
            {
                if (this._messageID != value)
                {
                    this._messageID = value;
                    this.RaisePropertyChanged("MessageID");
                }
            }
        }

        /// <summary>
        /// Access to the message text.
        /// </summary>
        [DataMember(Order = 2)]
        public string Message
        {
            get
            {
                return this._message;
            }

            set
            {
                if (this._message != value)
                {
                    this._message = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Access to the Message Start Date
        /// </summary>
        [DataMember(Order = 3)]
        public DateTime MessageStartDate
        {
            get
            {
                return this._messageStartDate;
            }

            set
            {
                if (this._messageStartDate != value)
                {
                    this._messageStartDate = value;
                    this.RaisePropertyChanged("MessageStartDate");
                }
            }
        }

        /// <summary>
        /// Access the MessageEndDate
        /// </summary>
        [DataMember(Order = 4)]
        public DateTime MessageEndDate
        {
            get
            {
                return this._messageEndDate;
            }

            set
            {
                if (this._messageEndDate != value)
                {
                    this._messageEndDate = value;
                    this.RaisePropertyChanged("MessageEndDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this message applies to all clients.
        /// </summary>
        [DataMember(Order = 5)]
        public bool IsAllClientMessage
        {
            get
            {
                return this._isAllClientMessage;
            }

            set
            {
                if (this._isAllClientMessage != value)
                {
                    this._isAllClientMessage = value;
                    this.RaisePropertyChanged("IsAllClientMessage");
                }
            }
        }

        /// <summary>
        /// The Client ID's that this message is applicable to.
        /// </summary>
        [DataMember(Order = 6)]
        public ObservableCollection<Guid> ClientIDs
        {
            get
            {
                return this._clientIDs;
            }

            set
            {
                // The handler moves to the new collection, so only the current list affects the
                // persistance state.
                if (this._clientIDs != value)
                {
                    if (this._clientIDs != null)
                    {
                        this._clientIDs.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this._ClientIDs_CollectionChanged);
                    }

                    this._clientIDs = value;

                    if (this._clientIDs != null)
                    {
                        this._clientIDs.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(this._ClientIDs_CollectionChanged);
                    }

                    this.RaisePropertyChanged("ClientIDs");
                }
            }
        }

        #endregion

        /// <summary>
        /// Called when the collection has changed, results in the setting of the persistance state.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The event arguments.</param>
        private void _ClientIDs_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
        }

        /// <summary>
        /// Gets the message status based on the various dates.
        /// </summary>
        public SystemMessageStatus Status
        {
            get
            {
                // Local time is compared with the stored dates, so the dates must be in local time
                // for the status to be right.
                var now = DateTime.Now;
                
                // we check for pending first because a message could have been set ahead
                // of time, in which case (at least for a period) we need to communicate
                // the pending status
                if (this.MessageStartDate > now)
                {
                    return SystemMessageStatus.Pending;
                }

                // The start is inclusive and the end is exclusive. If the end is on or before the
                // start, the message goes straight from Pending to Expired.
                if (this.MessageStartDate <= now && this.MessageEndDate > now)
                {
                    return SystemMessageStatus.Active;
                }

                return SystemMessageStatus.Expired;
            }
        }

        /// <summary>
        /// Serialize and Deserialize the persitance state
        /// </summary>
        [DataMember(Order = 20)]
        public ePersistanceState SerializedPersistanceState
        {
            get
            {
                return this.PersistanceState;
            }

            set
            {
                this.PersistanceState = value;
            }
        }
    }
}
