namespace PelneRex.Shared.Services;

/// <summary>
/// This helper class provides constant values for use by the Operations class
/// </summary>
public static class OperationsStatusHelper
{
    #region ServiceStatus.TaskBalanceEngineState
    /// <summary>
    /// These strings are compared by value, so changing one breaks anything matching on the old
    /// text.
    /// </summary>
    public const string State_Running = @"Running";
    public const string State_Starting = @"Starting";
    public const string State_Stopped = @"Stopped";
    public const string State_Stopping = @"Stopping";
    public const string State_Initializing = @"Initializing";
    #endregion

    /// <summary>
    /// Sits outside the engine state region, yet is used as another status name.
    /// </summary>
    public const string State_Sleeping = @"Sleeping";
}
