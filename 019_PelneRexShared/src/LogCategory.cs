namespace PelneRex.Shared;

/// <summary>
/// Category (policy) names that log entries are filed under.
/// </summary>
public static class LogCategory
{
    public const string BusinessError = LoggerHelper.HandledBusinessName;
}
