/*
 * Publish contract that is configured with pub/sub and cloud identity settings and then sends
 * string messages to a named host.
 */
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Resonance.Web.Shared.PubSub
{
    public interface IPubSubService
    {
        void ApplySettings(PubSubSettings settings, CloudIdentitySettings identitySettings);

        void Send(string host, string message);
    }
}
