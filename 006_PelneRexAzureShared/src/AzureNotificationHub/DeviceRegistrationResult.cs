/*
 * Carries three settable registration counts, each defaulting to zero; being a record, it compares
 * by value.
 */
namespace PelneRex.Azure.Shared.AzureNotificationHub
{
    public sealed record DeviceRegistrationResult
    {
        public int MpNsRegistrationCount { get; set; }
        public int AppleRegistrationCount { get; set; }
        public int FcmRegistrationCount { get; set; }
    }
}
