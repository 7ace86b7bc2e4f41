// Stand-in for the enterprise library (no registry serves it): one step of an exception policy.
namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

public interface IExceptionHandler
{
    /// <summary>
    /// Handles the exception and returns the exception that the policy goes on with.
    /// </summary>
    Exception HandleException(Exception exception, Guid handlingInstanceId);
}
