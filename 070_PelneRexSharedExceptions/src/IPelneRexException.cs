using PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared.Globalization;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// This interface forms the base interface for all PelneRex.Shared.Exception based exceptions.
    /// </summary>
    public interface IPelneRexException : IResource
    {
        /// <summary>
        /// A unique code associated with this exception type.
        /// </summary>
        string ExceptionCode { get; set; }

        /// <summary>
        /// The full type name of the object that implemented this code,
        /// you can use this to detect an exception without importing a particular namespace when you are using reflection to invoke the code.
        /// </summary>
        string ExceptionTypeName { get; }
    }
}
