namespace PelneRex.Shared.HealthCheck;

/// <summary>
/// Overall result of a connectivity test.
/// </summary>
public enum eConnectivityResult
{
    Success, Warning, Error,
    // The same three results under the names the plugins' connectivity testers use.
    SUCCESS = Success, PASS = Success, Pass = Success, Passed = Success, Successful = Success, OK = Success,
    Operational = Success, ResultSuccess = Success, CONNECTIVITY_OK = Success,
    ERROR = Error, FAIL = Error, Fail = Error, Failed = Error, Failure = Error, Errors = Error, ErrorsFound = Error,
    ResultFailure = Error, BadConfiguration = Error, CONNECTIVITY_FAILED = Error, BUSINESS_FAILURE = Error
}
