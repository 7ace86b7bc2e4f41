/*
 * Groups optional message bodies for each channel. None of these properties has a JsonProperty
 * attribute, so Newtonsoft writes each one under its C# property name.
 */
using Newtonsoft.Json;
using PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts.Email;
using System.Collections.Generic;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts
{
    public class PinpointMessageTemplates
    {
        public DefaultCampaignMessage DefaultCampaignMessage { get; set; }
        public DefaultPushNotificationMessage DefaultMessage { get; set; }
        public AndroidDeviceMessage GcmMessage { get; set; }
        public AppleDeviceMessage IosDeviceMessage { get; set; }

        /// <summary>
        /// Both email slots use the same EmailMessage shape, which carries only a sender address.
        /// </summary>
        public EmailMessage EmailChannelMessage { get; set; }

        public EmailMessage DirectEmailChannelMessage { get; set; }
    }
}
