/*
 * Records one event in a customer's view: a flat set of nullable identifiers, names and decision
 * details, plus a timestamp and an event type, each persisted under a short serializer key. Every
 * property follows the same pattern. The setter compares the incoming value with its backing field
 * and returns early when they are equal; otherwise it stores the value and calls
 * RaisePropertyChanged with the property's name. Because of the early return, listeners get one
 * notification per actual change and none for repeated assignment of an equal value. No setter
 * reads or updates another field, so the properties can be set in any order.
 */
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.SingleView
{
    /// <summary>
    /// Derives from PersistanceObjectBase rather than SerializorBase, unlike CustomerViewAttribute;
    /// it defines no methods of its own, so any behaviour beyond the properties comes from that
    /// base.
    /// </summary>
    public class CustomerViewEvent : PersistanceObjectBase
    {
        private Guid? _fileID;

        [SerializorProperty("fI")]
        public Guid? FileID
        {
            get => _fileID;
            set
            {
                // Lifted Guid? equality: two nulls compare equal and return early, while null
                // versus a value, in either direction, counts as a change, so clearing the ID
                // raises a notification.
                if (_fileID == value)
                {
                    return;
                }
                _fileID = value;
                RaisePropertyChanged(nameof(FileID));
            }
        }

        private string _fileName;

        [SerializorProperty("fN")]
        public string FileName
        {
            get => _fileName;
            set
            {
                // String equality compares content ordinally, so a new instance with the same text
                // is ignored, but null and an empty string differ and switching between them
                // raises a notification.
                if (_fileName == value)
                {
                    return;
                }
                _fileName = value;
                RaisePropertyChanged(nameof(FileName));
            }
        }

        private int? _channelExecutionID;

        [SerializorProperty("cID")]
        public int? ChannelExecutionID
        {
            get => _channelExecutionID;
            set
            {
                // Same lifted comparison as for Guid?: 5 to 5 returns early, while 5 to null or
                // null to 5 raises a notification.
                if (_channelExecutionID == value)
                {
                    return;
                }
                _channelExecutionID = value;
                RaisePropertyChanged(nameof(ChannelExecutionID));
            }
        }

        private Guid? _publishID;

        [SerializorProperty("pID")]
        public Guid? PublishID
        {
            get => _publishID;
            set
            {
                if (_publishID == value)
                {
                    return;
                }
                _publishID = value;
                RaisePropertyChanged(nameof(PublishID));
            }
        }

        private int? _publishHistoryID;

        [SerializorProperty("pHI")]
        public int? PublishHistoryID
        {
            get => _publishHistoryID;
            set
            {
                if (_publishHistoryID == value)
                {
                    return;
                }
                _publishHistoryID = value;
                RaisePropertyChanged(nameof(PublishHistoryID));
            }
        }

        private string _activityName;

        [SerializorProperty("aNm")]
        public string ActivityName
        {
            get => _activityName;
            set
            {
                if (_activityName == value)
                {
                    return;
                }
                _activityName = value;
                RaisePropertyChanged(nameof(ActivityName));
            }
        }

        private string _stateName;

        [SerializorProperty("stNm")]
        public string StateName
        {
            get => _stateName;
            set
            {
                if (_stateName == value)
                {
                    return;
                }
                _stateName = value;
                RaisePropertyChanged(nameof(StateName));
            }
        }

        private string _stateDetail;

        [SerializorProperty("sDet")]
        public string StateDetail
        {
            get => _stateDetail;
            set
            {
                if (_stateDetail == value)
                {
                    return;
                }
                _stateDetail = value;
                RaisePropertyChanged(nameof(StateDetail));
            }
        }

        /// <summary>
        /// DecisionResultContent and DecisionResultIndex are stored separately; setting one never
        /// updates or clears the other.
        /// </summary>
        private string _decisionResultContent;

        [SerializorProperty("decRes")]
        public string DecisionResultContent
        {
            get => _decisionResultContent;
            set
            {
                if (_decisionResultContent == value)
                {
                    return;
                }
                _decisionResultContent = value;
                RaisePropertyChanged(nameof(DecisionResultContent));
            }
        }

        /// <summary>
        /// Null and 0 are different values here: changing from null to 0 fails the equality check,
        /// so the field is updated and a notification is raised.
        /// </summary>
        private int? _decisionResultIndex;

        [SerializorProperty("decIx")]
        public int? DecisionResultIndex
        {
            get => _decisionResultIndex;
            set
            {
                if (_decisionResultIndex == value)
                {
                    return;
                }
                _decisionResultIndex = value;
                RaisePropertyChanged(nameof(DecisionResultIndex));
            }
        }

        private string _pageName;

        [SerializorProperty("pgNm")]
        public string PageName
        {
            get => _pageName;
            set
            {
                if (_pageName == value)
                {
                    return;
                }
                _pageName = value;
                RaisePropertyChanged(nameof(PageName));
            }
        }

        private string _publishedURL;

        [SerializorProperty("pURL")]
        public string PublishedURL
        {
            get => _publishedURL;
            set
            {
                if (_publishedURL == value)
                {
                    return;
                }
                _publishedURL = value;
                RaisePropertyChanged(nameof(PublishedURL));
            }
        }

        private string _realTimeDecisionType;

        [SerializorProperty("RTDt")]
        public string RealTimeDecisionType
        {
            get => _realTimeDecisionType;
            set
            {
                if (_realTimeDecisionType == value)
                {
                    return;
                }
                _realTimeDecisionType = value;
                RaisePropertyChanged(nameof(RealTimeDecisionType));
            }
        }

        private string _channelName;

        [SerializorProperty("cNm")]
        public string ChannelName
        {
            get => _channelName;
            set
            {
                if (_channelName == value)
                {
                    return;
                }
                _channelName = value;
                RaisePropertyChanged(nameof(ChannelName));
            }
        }

        /// <summary>
        /// ChannelID is a Guid? while ChannelExecutionID is an int?, so both use the same
        /// null-aware early return but hold different kinds of identifier.
        /// </summary>
        private Guid? _channelID;

        [SerializorProperty("chID")]
        public Guid? ChannelID
        {
            get => _channelID;
            set
            {
                if (_channelID == value)
                {
                    return;
                }
                _channelID = value;
                RaisePropertyChanged(nameof(ChannelID));
            }
        }

        private string _channelDeliveryMethod;

        [SerializorProperty("cDM")]
        public string ChannelDeliveryMethod
        {
            get => _channelDeliveryMethod;
            set
            {
                if (_channelDeliveryMethod == value)
                {
                    return;
                }
                _channelDeliveryMethod = value;
                RaisePropertyChanged(nameof(ChannelDeliveryMethod));
            }
        }

        /// <summary>
        /// Not nullable, so until assigned it holds DateTime.MinValue.
        /// </summary>
        private DateTime _eventTimestamp;

        /// <summary>
        /// Only this property sets PerformUTCDataConversion, making it the sole value in the class
        /// for which the serializer is asked to apply that conversion.
        /// </summary>
        [SerializorProperty("eTS", PerformUTCDataConversion = true)]
        public DateTime EventTimestamp
        {
            get => _eventTimestamp;
            set
            {
                // DateTime equality compares ticks only and ignores Kind: assigning a Utc value
                // with the same ticks as a stored Local value returns early, so the field keeps
                // the old Kind.
                if (_eventTimestamp == value)
                {
                    return;
                }
                _eventTimestamp = value;
                RaisePropertyChanged(nameof(EventTimestamp));
            }
        }

        /// <summary>
        /// Not nullable, so an event that is never given a type holds the enum's zero value.
        /// </summary>
        private CustomerViewEventType _eventType;

        [SerializorProperty("eT")]
        public CustomerViewEventType EventType
        {
            get => _eventType;
            set
            {
                if (_eventType == value)
                {
                    return;
                }
                _eventType = value;
                RaisePropertyChanged(nameof(EventType));
            }
        }

        /// <summary>
        /// Of the three offer identifiers, the template instance ID and the offer code are int? and
        /// OfferID is a Guid?; each can be null independently of the others.
        /// </summary>
        private int? _offerTemplateInstanceID;

        [SerializorProperty("ofII")]
        public int? OfferTemplateInstanceID
        {
            get => _offerTemplateInstanceID;
            set
            {
                if (_offerTemplateInstanceID == value)
                {
                    return;
                }
                _offerTemplateInstanceID = value;
                RaisePropertyChanged(nameof(OfferTemplateInstanceID));
            }
        }

        private int? _offerCode;

        [SerializorProperty("oCd")]
        public int? OfferCode
        {
            get => _offerCode;
            set
            {
                if (_offerCode == value)
                {
                    return;
                }
                _offerCode = value;
                RaisePropertyChanged(nameof(OfferCode));
            }
        }

        private Guid? _offerID;

        [SerializorProperty("ofID")]
        public Guid? OfferID
        {
            get => _offerID;
            set
            {
                if (_offerID == value)
                {
                    return;
                }
                _offerID = value;
                RaisePropertyChanged(nameof(OfferID));
            }
        }
    }
}
