/*
 * Categories a health monitor can belong to, from service availability and database access to
 * performance.
 */
namespace PelneRex.Shared.HealthCheck;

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
    Performance
}
