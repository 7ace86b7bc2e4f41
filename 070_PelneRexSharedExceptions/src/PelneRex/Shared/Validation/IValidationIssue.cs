using PelneRex.Shared.Globalization;

namespace PelneRex.Shared.Validation
{
    /// <summary>
    /// Defines the base interface for a validation problem which should always have a GUID associated with it.
    /// </summary>
    public interface IValidationIssue
    {
        /// <summary>
        /// A unique code associated with this validation issue type.
        /// </summary>
        string ValidationCode { get; set; }
    }
}
