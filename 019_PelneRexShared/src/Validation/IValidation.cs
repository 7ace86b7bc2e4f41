using PelneRex.Shared.SessionStorage;

namespace PelneRex.Shared.Validation;

/// <summary>
/// Runtime issues need session data, so they are separate from ValidationIssues.
/// </summary>
public interface IValidation
{
    /// <summary>
    /// Evaluates the object is in a valid state
    /// </summary>
    bool IsValid { get; }

    /// <summary>
    /// Returns a list of validation errors or empty list
    /// </summary>
    List<string> ValidationIssues { get; }

    /// <summary>
    /// Returns a list of validation issues that depend on runtime stuff like session info
    /// </summary>
    /// <param name="sessionObjects"></param>
    /// <returns></returns>
    List<string> RuntimeSessionIssues(SessionObjects sessionObjects);

    /// <summary>
    /// Warnings are reported apart from validation issues.
    /// </summary>
    bool HasWarningMessages { get; }

    List<string> WarningMessages { get; }

}
