namespace PelneRex.Shared.HealthCheck;

/// <summary>
/// Overall result of a connectivity test.
/// </summary>
public enum eConnectivityResult { Success, Warning, Error }
