namespace PelneRex.Shared;

/// <summary>
/// The category names that LoggerHelper's callers log under.
/// </summary>
public static class LogCategories
{
    public const string BusinessError = "Business Error";
}
