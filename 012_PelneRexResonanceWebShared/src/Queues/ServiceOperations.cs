/*
 * Argument holders that pair InitializationArgs with the inputs of a read, its timeout, or of a
 * send, its body, expiry in days and label.
 */
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    public class ReadNextArgs
    {
        public int ReadTimeout { get; set; }
        public InitializationArgs IniArgs { get; set; }
    }

    public class SendMessageArgs
    {
        public InitializationArgs IniArgs { get; set; }
        public string MessageBody { get; set; }
        public int DaysExpiry { get; set; }
        public string MessageLabel { get; set; }
    }
}
