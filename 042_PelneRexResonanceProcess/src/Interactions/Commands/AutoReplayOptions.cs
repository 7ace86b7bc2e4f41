using System;
using System.Collections.ObjectModel;
using System.Linq;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Commands
{
    /// <summary>
    /// Automatic replay of a failed workflow instance: how many times it is run again, how long to
    /// back off between attempts, and which error messages make a failure worth replaying.
    /// </summary>
    public class AutoReplayOptions : SerializorBase
    {
        private int _retryAttempts;
        private int _retryDelaySeconds = 60;
        private ObservableCollection<ErrorMessage> _errorMessages;

        public AutoReplayOptions()
        {
            ErrorMessages = new ObservableCollection<ErrorMessage>();
        }

        /// <summary>
        /// The workflow association that owns these options.
        /// </summary>
        [ParentSerializorObject]
        public ISerializor ParentWorkflow { get; set; }

        /// <summary>
        /// Number of replays after the first failed run; 0 turns auto replay off.
        /// </summary>
        [SerializorProperty("rtA")]
        public int RetryAttempts
        {
            get { return _retryAttempts; }
            set
            {
                if (_retryAttempts == value)
                    return;
                _retryAttempts = value;
                RaisePropertyChanged(nameof(RetryAttempts));
            }
        }

        /// <summary>
        /// Back-off before the second attempt, in seconds; it doubles with each further attempt.
        /// </summary>
        [SerializorProperty("rtD")]
        public int RetryDelaySeconds
        {
            get { return _retryDelaySeconds; }
            set
            {
                if (_retryDelaySeconds == value)
                    return;
                _retryDelaySeconds = value;
                RaisePropertyChanged(nameof(RetryDelaySeconds));
            }
        }

        /// <summary>
        /// The error texts that a failure must contain to be replayed.
        /// </summary>
        [SerializorProperty("eMsgs")]
        public ObservableCollection<ErrorMessage> ErrorMessages
        {
            get { return _errorMessages; }
            set
            {
                if (_errorMessages == value)
                    return;
                if (_errorMessages != null)
                    _errorMessages.CollectionChanged -= ErrorMessages_CollectionChanged;
                _errorMessages = value;
                if (_errorMessages != null)
                {
                    _errorMessages.CollectionChanged += ErrorMessages_CollectionChanged;
                    foreach (var message in _errorMessages)
                        message.ParentOptions = this;
                }
                RaisePropertyChanged(nameof(ErrorMessages));
            }
        }

        private void ErrorMessages_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (ErrorMessage item in e.NewItems)
                    item.ParentOptions = this;
            }
            if (e.OldItems != null)
            {
                foreach (ErrorMessage item in e.OldItems)
                    item.ParentOptions = null;
            }
            PropogateEditStatus();
        }

        /// <summary>
        /// Milliseconds to wait after the given (1-based) failed attempt: RetryDelaySeconds for the
        /// first, doubled for each one after it.
        /// </summary>
        public int RetryDelay(int retryCount)
        {
            long delay = Math.Max(0, RetryDelaySeconds) * 1000L << Math.Min(Math.Max(retryCount - 1, 0), 20);
            return (int)Math.Min(delay, int.MaxValue);
        }

        /// <summary>
        /// True when the failure's message contains one of the configured error texts (case ignored).
        /// </summary>
        public bool ShouldRetry(string errorMessage)
        {
            if (string.IsNullOrEmpty(errorMessage) || ErrorMessages == null)
                return false;
            return ErrorMessages.Any(msg => !string.IsNullOrEmpty(msg.Message)
                && errorMessage.IndexOf(msg.Message, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
