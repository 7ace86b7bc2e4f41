namespace PelneRex.Shared.HealthCheck;

/// <summary>
/// Category a health monitor reports under.
/// </summary>
public enum eMonitorType
{
    ServiceAvailability,
    DatabaseAccess,
    FileAccess,
    SystemHealth,
    Custom,
    Realtime,
    AutomatedMachineLearning,
    InSitu,
    DataManagement,
    API,
    Connectivity,
    /// <summary>Values that the first commit's files name (one set equal to another is that file's word for the same value).</summary>
    Performance
}
