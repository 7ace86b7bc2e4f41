/*
 * Wraps a PulseMessage for display by copying its fields into a new instance and adding two
 * properties that raise change notifications: a flag for the placeholder row that loads more
 * messages, and a profile image. Cluster messages get a fixed packaged server icon when
 * constructed. Callers set the image for every other message.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Serialization;
using System.Windows.Media.Imaging;

namespace PelneRex.Resonance.ClientFramework.Pulses
{
    public class PulseMessageViewModel : PulseMessage
    {
        private bool _IsLoadMoreMessages;
        private BitmapSource _ProfileImageSource;

        public PulseMessageViewModel()
        {
        }

        /// <summary>
        /// Copies each field across from the source message one by one. IsLoadMoreMessages is set
        /// to false explicitly, so a copied message is never treated as the placeholder row.
        /// </summary>
        public PulseMessageViewModel(PulseMessage message)
        {
            IsPrivate = message.IsPrivate;
            IsReply = message.IsReply;
            IsSystemGenerated = message.IsSystemGenerated;
            LocalTimestamp = message.LocalTimestamp;
            Message = message.Message;
            MessageID = message.MessageID;
            MessageThreadID = message.MessageThreadID;
            PersistanceState = message.PersistanceState;
            RecipientUserNames = message.RecipientUserNames;
            ReplyToUserName = message.ReplyToUserName;
            SenderUserName = message.SenderUserName;
            PulseAttachments = message.PulseAttachments;
            IsLoadMoreMessages = false;
            IsClusterMessage = message.IsClusterMessage;

            HasImageAttachment = message.HasImageAttachment;
            ImageAttachment = message.GetImageAttachment();

            // If the packaged icon cannot be created, the exception is swallowed and
            // ProfileImageSource stays null.
            try
            {
                if (IsClusterMessage)
                {
                    ProfileImageSource = new BitmapImage(new System.Uri("pack://application:,,,/PelneRex.Client;component/images/server_64.png", System.UriKind.RelativeOrAbsolute));
                }
            }
            catch
            {
                //File not found try and not provide image
            }
        }

        /// <summary>
        /// Each read builds a new instance rather than a shared one. DateTime.MinValue makes it
        /// compare earlier than any real message timestamp.
        /// </summary>
        public static PulseMessageViewModel LoadMoreMessagesView
        {
            get
            {
                return new PulseMessageViewModel()
                {
                    IsLoadMoreMessages = true,
                    LocalTimestamp = System.DateTime.MinValue
                };
            }
        }

        /// <summary>
        /// Raises a change for LocalTimestamp without altering it, so bindings re-read and reformat
        /// the value. The placeholder row is skipped because its MinValue timestamp is not a real
        /// time.
        /// </summary>
        public void UpdateDisplayedTimestamp()
        {
            if (!IsLoadMoreMessages)
            {
                RaisePropertyChanged(nameof(LocalTimestamp));
            }
        }

        public bool IsLoadMoreMessages
        {
            get { return _IsLoadMoreMessages; }
            set
            {
                // The setter skips notification when the value is unchanged.
                if (_IsLoadMoreMessages == value)
                {
                    return;
                }
                _IsLoadMoreMessages = value;
                RaisePropertyChanged(nameof(IsLoadMoreMessages));
            }
        }

        public BitmapSource ProfileImageSource
        {
            get { return _ProfileImageSource; }
            set
            {
                // Reference equality is used, so assigning the same image instance again raises no
                // change, but an equal yet distinct image does.
                if (ReferenceEquals(_ProfileImageSource, value))
                {
                    return;
                }
                _ProfileImageSource = value;
                RaisePropertyChanged(nameof(ProfileImageSource));
            }
        }

    }
}
