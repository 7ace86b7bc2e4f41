using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

/// <summary>The push message for Android devices (the GCM/FCM channel).</summary>
public class AndroidDeviceMessage : DefaultPushNotificationMessage
{
}
