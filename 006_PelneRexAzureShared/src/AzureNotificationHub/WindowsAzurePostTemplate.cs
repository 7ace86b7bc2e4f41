using System.Collections.ObjectModel;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Serialization;

namespace PelneRex.Azure.Shared.AzureNotificationHub
{
    /// <summary>
    /// A push notification template for an Azure notification hub: the push notification that the
    /// hub's broadcast sends, the channel it was designed for, and the hub's registered tags that
    /// the designer loaded and the user picked.
    /// </summary>
    public class WindowsAzurePostTemplate : PushNotificationTemplate
    {
        private Guid? _channelID;
        private bool _alsoUseRegisteredTags;
        private ObservableCollection<RegisteredTag> _registeredTags = new ObservableCollection<RegisteredTag>();

        public override string TypeName => "Azure Notification Template";

        [SerializorProperty("wCi")]
        public Guid? ChannelID
        {
            get => _channelID;
            set
            {
                if (_channelID != value)
                {
                    _channelID = value;
                    RaisePropertyChanged(nameof(ChannelID));
                }
            }
        }

        [SerializorProperty("wUr")]
        public bool AlsoUseRegisteredTags
        {
            get => _alsoUseRegisteredTags;
            set
            {
                if (_alsoUseRegisteredTags != value)
                {
                    _alsoUseRegisteredTags = value;
                    RaisePropertyChanged(nameof(AlsoUseRegisteredTags));
                }
            }
        }

        [SerializorProperty("wRt", PropogateSaveStatus = true)]
        public ObservableCollection<RegisteredTag> RegisteredTags
        {
            get => _registeredTags;
            set
            {
                if (!ReferenceEquals(_registeredTags, value))
                {
                    _registeredTags = value;
                    RaisePropertyChanged(nameof(RegisteredTags));
                }
            }
        }
    }
}
