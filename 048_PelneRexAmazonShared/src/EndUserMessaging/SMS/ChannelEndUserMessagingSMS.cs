using PelneRex.Amazon.Shared.Pinpoint.SMS;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.HealthCheck;

namespace PelneRex.Amazon.Shared.EndUserMessaging.SMS
{
    /// <summary>
    /// The AWS End User Messaging SMS channel: the Pinpoint SMS channel's credentials, region,
    /// service address and S3 folders, without a Pinpoint application; its connection
    /// (IEndUserMessagingSMSConnection) talks to the SMS and voice API.
    /// </summary>
    public class ChannelEndUserMessagingSMS : ChannelPinpointSms
    {
        protected override bool RequiresPinpointApplication => false;

        public override IConnectivityTester GetConnectivityTester() => new ConnectivityTesterEndUserMessagingSMS(this);

        public override IActionInstance GetActionInstance() => new ActionInstanceEndUserMessagingSMS();
    }
}
