/*
 * Holds error text serialized under the key "eMsg", tied to a parent AutoReplayOptions, and raises
 * change notification when the text changes.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Commands
{
    public class ErrorMessage : SerializorBase
    {
        private string _message;

        public ErrorMessage()
        {
        }

        [ParentSerializorObject]
        public AutoReplayOptions ParentOptions { get; set; }

        [SerializorProperty("eMsg")]
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                // Setting an equal string returns early, so no notification fires for a no-op
                // assignment.
                if (_message == value)
                {
                    return;
                }
                _message = value;
                RaisePropertyChanged(nameof(Message));
            }
        }
    }
}
