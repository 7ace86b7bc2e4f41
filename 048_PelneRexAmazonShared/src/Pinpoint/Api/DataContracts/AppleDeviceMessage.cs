using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

/// <summary>The push message for Apple devices (the APNs channel).</summary>
public class AppleDeviceMessage : DefaultPushNotificationMessage
{
}
