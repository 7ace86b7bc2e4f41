/*
 * Builds the exceptions that report a DependantFSINotFound failure to the user, as the summary
 * below describes. They follow the same pattern as the other user exceptions: the constructors
 * assign the "Shared" group, the "DependantFSINotFound" resource file, the "DynamicMessage" key
 * and a default code. The WithMessage factories keep those defaults. The four named factories
 * format one or two caller values into a localized resource text, override the code and key, add
 * an invariant-culture copy when the resource culture is not invariant, and finish with
 * AddMetadata.
 */
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// <para>A DependantFileNotFound exception indicates that a fileset instance did not finish reading all of its child fileset instances.</para>
    /// </summary>
    public class DependantFSINotFoundUserException : global::PelneRex.Shared.Exceptions.UserException
    {
        /// <summary>
        /// <para>Constructs a DependantFSINotFoundUserException with the message that will be displayed defaulted to the value</para>
        /// <para>of the resource file's DynamicMessage key.</para>
        /// </summary>
        public DependantFSINotFoundUserException()
        : base()
        {
            // These defaults survive only on the WithMessage path. Each named factory below
            // overwrites code and key in its object initializer, which runs after this body.
            ResourceFileName = @"DependantFSINotFound";
            ResourceGroupName = @"Shared";
            ResourceKey = @"DynamicMessage";
            ExceptionCode = @"Shared-DependantFSINotFound-0000000";
        }

        /// <summary>
        /// <para>Constructs a DependantFSINotFoundUserException given a message</para>
        /// </summary>
        public DependantFSINotFoundUserException(string message)
        : base(message)
        {
            // The same defaults as the parameterless constructor, so the generic code is present
            // even when the message comes from the caller.
            ResourceFileName = @"DependantFSINotFound";
            ResourceGroupName = @"Shared";
            ResourceKey = @"DynamicMessage";
            ExceptionCode = @"Shared-DependantFSINotFound-0000000";
        }

        /// <summary>
        /// <para>Constructs a DependantFSINotFoundUserException given a message and an inner exception</para>
        /// </summary>
        public DependantFSINotFoundUserException(string message, Exception inner)
        : base(message, inner)
        {
            // The inner exception is handed to the base constructor so the original cause is
            // preserved alongside the default code and key.
            ResourceFileName = @"DependantFSINotFound";
            ResourceGroupName = @"Shared";
            ResourceKey = @"DynamicMessage";
            ExceptionCode = @"Shared-DependantFSINotFound-0000000";
        }

        /// <summary>
        /// <para>Constructs a DependantFSINotFoundUserException given a message.</para>
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DependantFSINotFound-0000000", @"0000000", @"Shared", @"DependantFSINotFound", @"WithMessage", @"DependantFSINotFoundUserException")]
        public static global::PelneRex.Shared.Exceptions.DependantFSINotFoundUserException WithMessage(string message)
        {
            // The caller's text is used as is, with no resource lookup and no invariant copy, and
            // the "DynamicMessage" key and generic code are left in place.
            return new global::PelneRex.Shared.Exceptions.DependantFSINotFoundUserException(message).AddMetadata();
        }

        /// <summary>
        /// <para>Constructs a DependantFSINotFoundUserException given a message and an inner exception.</para>
        /// </summary>
        public static global::PelneRex.Shared.Exceptions.DependantFSINotFoundUserException WithMessage(string message, Exception exception)
        {
            // Same as the single-argument WithMessage, but this also carries the cause as
            // InnerException.
            return new global::PelneRex.Shared.Exceptions.DependantFSINotFoundUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute's code, suffix, group, file and method name must match the strings
        /// assigned in the body. The suffix "8074144" is the tail of the code.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DependantFSINotFound-8074144", @"8074144", @"Shared", @"DependantFSINotFound", @"DependantFileNotFoundNameAndType", @"DependantFSINotFoundUserException")]
        public static global::PelneRex.Shared.Exceptions.DependantFSINotFoundUserException DependantFileNotFoundNameAndType(global::System.Object arg0, global::System.Object arg1)
        {
            // Two caller values go into {0} and {1} of the localized text. For example, arg0 =
            // "a.txt" and arg1 = "csv" produce those strings at the placeholders, and a null value
            // formats as empty.
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFSINotFound.DependantFileNotFoundNameAndType, arg0, arg1);
            // Only ExceptionCode and ResourceKey differ from the constructor defaults. The file
            // and group are set again to the same values.
            var ex = new global::PelneRex.Shared.Exceptions.DependantFSINotFoundUserException(message) { ExceptionCode = @"Shared-DependantFSINotFound-8074144", ResourceKey = @"DependantFileNotFoundNameAndType", ResourceFileName = @"DependantFSINotFound", ResourceGroupName = @"Shared" };
            // The invariant copy is built only when the resource culture is not reported as
            // invariant, since otherwise the message above is already in that culture.
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFSINotFound.Culture.IsInvariantUICulture()))
            {
                // The same arguments are formatted into the invariant text, so both messages name
                // the same values. A key missing from the resources would make GetString return
                // null and string.Format throw.
                ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFSINotFound.ResourceManager.GetString(@"DependantFileNotFoundNameAndType", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This takes a single value, inserted at {0} of the resource text named by its key.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DependantFSINotFound-CF015062", @"CF015062", @"Shared", @"DependantFSINotFound", @"DependantFileNotFoundUID", @"DependantFSINotFoundUserException")]
        public static global::PelneRex.Shared.Exceptions.DependantFSINotFoundUserException DependantFileNotFoundUID(global::System.Object arg0)
        {
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFSINotFound.DependantFileNotFoundUID, arg0);
            var ex = new global::PelneRex.Shared.Exceptions.DependantFSINotFoundUserException(message) { ExceptionCode = @"Shared-DependantFSINotFound-CF015062", ResourceKey = @"DependantFileNotFoundUID", ResourceFileName = @"DependantFSINotFound", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFSINotFound.Culture.IsInvariantUICulture()))
            {
                // The invariant form is formatted with the same arg0 as the localized message.
                ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFSINotFound.ResourceManager.GetString(@"DependantFileNotFoundUID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This key differs from DependantFileNotFoundNameAndType above, so the two factories read
        /// separate resource entries and carry separate codes.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DependantFSINotFound-ACE9EDF", @"ACE9EDF", @"Shared", @"DependantFSINotFound", @"DependentFileNotFoundNameType", @"DependantFSINotFoundUserException")]
        public static global::PelneRex.Shared.Exceptions.DependantFSINotFoundUserException DependentFileNotFoundNameType(global::System.Object arg0, global::System.Object arg1)
        {
            // Formats two values into the text under the "DependentFileNotFoundNameType" key. The
            // key spelling must match the resource entry exactly.
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFSINotFound.DependentFileNotFoundNameType, arg0, arg1);
            var ex = new global::PelneRex.Shared.Exceptions.DependantFSINotFoundUserException(message) { ExceptionCode = @"Shared-DependantFSINotFound-ACE9EDF", ResourceKey = @"DependentFileNotFoundNameType", ResourceFileName = @"DependantFSINotFound", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFSINotFound.Culture.IsInvariantUICulture()))
            {
                ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFSINotFound.ResourceManager.GetString(@"DependentFileNotFoundNameType", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is a separate one-argument factory with its own code and the
        /// "DependentFileNotFoundUID" key, distinct from DependantFileNotFoundUID.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DependantFSINotFound-4D01705E", @"4D01705E", @"Shared", @"DependantFSINotFound", @"DependentFileNotFoundUID", @"DependantFSINotFoundUserException")]
        public static global::PelneRex.Shared.Exceptions.DependantFSINotFoundUserException DependentFileNotFoundUID(global::System.Object arg0)
        {
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFSINotFound.DependentFileNotFoundUID, arg0);
            var ex = new global::PelneRex.Shared.Exceptions.DependantFSINotFoundUserException(message) { ExceptionCode = @"Shared-DependantFSINotFound-4D01705E", ResourceKey = @"DependentFileNotFoundUID", ResourceFileName = @"DependantFSINotFound", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFSINotFound.Culture.IsInvariantUICulture()))
            {
                ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFSINotFound.ResourceManager.GetString(@"DependentFileNotFoundUID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Metadata is added after every property is set, and its return value is what callers
            // receive.
            return ex.AddMetadata();
        }
    } // DependantFSINotFoundUserException
} // PelneRex.Shared.Exceptions
