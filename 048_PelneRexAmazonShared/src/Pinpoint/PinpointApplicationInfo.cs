/*
 * Holds the ID and name of the Pinpoint application a channel uses, stored under the short
 * serializer keys aId and aN. Each setter stores a value and calls RaisePropertyChanged only when
 * the value differs, so assigning an equal value does nothing. ToString returns the name, so the
 * object reads as its name wherever it is turned into text.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Amazon.Shared.Pinpoint
{
    /// <summary>
    /// The Pinpoint application a channel sends through, kept with the channel.
    /// </summary>
    public class PinpointApplicationInfo : SerializorBase
    {
        private string _applicationId;
        private string _applicationName;

        [SerializorProperty("aId")]
        public string ApplicationId
        {
            get { return _applicationId; }
            set
            {
                if (_applicationId != value)
                {
                    _applicationId = value;
                    RaisePropertyChanged(nameof(ApplicationId));
                }
            }
        }

        [SerializorProperty("aN")]
        public string ApplicationName
        {
            get { return _applicationName; }
            set
            {
                if (_applicationName != value)
                {
                    _applicationName = value;
                    RaisePropertyChanged(nameof(ApplicationName));
                }
            }
        }

        public override string ToString() => ApplicationName;
    }
}
