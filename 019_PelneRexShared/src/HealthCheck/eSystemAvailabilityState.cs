/*
 * Whether the system is running or manually stopped, numbered 0 and 1.
 */
namespace PelneRex.Shared.HealthCheck;

public enum eSystemAvailabilityState
{
    Running = 0,
    ManualStop = 1,
}
