/*
 * Enumerates validation parameter kinds: object type, value bounds, string-length bounds and a
 * time zone check.
 */
namespace PelneRex.Shared.Configuration
{
    public enum eValidationParameters
    {
        ObjectType,
        MaxStringLength,
        MinValue,
        MaxValue,
        MinStringLength,
        IsTimezoneId
    }
}
