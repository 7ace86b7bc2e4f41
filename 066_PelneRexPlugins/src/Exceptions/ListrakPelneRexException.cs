namespace PelneRex.Plugins.Exceptions
{
    using System;
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// Listrak-specific exception whose error codes take the form "Plugins-Listrak-" plus a suffix,
    /// with messages looked up from the Listrak resource file in the Plugins group.
    /// </summary>
    public class ListrakPelneRexException : PelneRexException
    {
        /// <summary>
        /// Every constructor sets the same generic defaults, so an instance built directly, without
        /// a factory method, still reports the "DynamicMessage" key and the all-zero code.
        /// </summary>
        public ListrakPelneRexException()
        {
            this.ResourceFileName = "Listrak";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Listrak-0000000";
        }

        /// <summary>
        /// The message passed here is shown as given, with no resource lookup, which is why the key
        /// stays "DynamicMessage".
        /// </summary>
        public ListrakPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Listrak";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Listrak-0000000";
        }

        /// <summary>
        /// The inner exception is kept as InnerException, so the original error travels with this
        /// one to whoever catches it.
        /// </summary>
        public ListrakPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Listrak";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Listrak-0000000";
        }

        /// <summary>
        /// The attribute repeats the code, suffix, group, file and method name as literals; they
        /// must be kept in step with the values set in the body.
        /// </summary>
        [ExceptionDisplay("Plugins-Listrak-0000000", "0000000", "Plugins", "Listrak", "WithMessage", "ListrakPelneRexException")]
        public static ListrakPelneRexException WithMessage(string message)
        {
            // Returns the result of AddMetadata rather than the new object itself, so callers
            // should throw what comes back.
            return new ListrakPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// This overload has no ExceptionDisplay attribute, even though it shares the generic code
        /// with the one-argument overload.
        /// </summary>
        public static ListrakPelneRexException WithMessage(string message, Exception exception)
        {
            return new ListrakPelneRexException(message, exception).AddMetadata();
        }

        /// <exceptiondoc>
        /// ## Remarks
        /// This exception is thrown when a subscriber's contact information attempts to create a duplicate entry in the file header.
        /// ## Corrective Actions
        /// Examine the mapping of contact data fields and change, where necessary.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-Listrak-5B4F11A3", "5B4F11A3", "Plugins", "Listrak", "AlreadyExistsInFileHeaders", "ListrakPelneRexException")]
        public static ListrakPelneRexException AlreadyExistsInFileHeaders(object arg0)
        {
            // The localized format string must contain a {0} placeholder for arg0; a format string
            // with a higher index throws FormatException here, before any exception object exists.
            var message = string.Format(PelneRexExceptions.Listrak.AlreadyExistsInFileHeaders, arg0);
            var ex = new ListrakPelneRexException(message)
            {
                ExceptionCode = "Plugins-Listrak-5B4F11A3",
                ResourceKey = "AlreadyExistsInFileHeaders",
                ResourceFileName = "Listrak",
                ResourceGroupName = "Plugins"
            };

            // A second, culture-independent copy of the message is built only when the resource
            // culture is not the invariant UI culture, because otherwise it would match the
            // localized text.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Listrak.Culture))
            {
                // ResourceManager.GetString resolves against the invariant culture, not the current
                // UI culture; the same arg0 is formatted in again so both copies
                // carry the same detail.
                ex.InvariantMessage = string.Format(PelneRexExceptions.Listrak.ResourceManager.GetString("AlreadyExistsInFileHeaders", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Metadata is attached last, after the code, key and both messages are set.
            return ex.AddMetadata();
        }

        /// <exceptiondoc>
        /// ## Remarks
        /// This exception is thrown when an URI such as a file location is invalid or missing.
        /// ## Corrective Actions
        /// Examine the URI to determine if it is valid, and change, where necessary.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-Listrak-49497A61", "49497A61", "Plugins", "Listrak", "AnInvalidUniformResourceIdentifierURIIsDetected", "ListrakPelneRexException")]
        public static ListrakPelneRexException AnInvalidUniformResourceIdentifierURIIsDetected(object arg0)
        {
            // arg0 is formatted into the message as given; a null arg0 becomes an empty string
            // under string.Format rather than causing an error.
            var message = string.Format(PelneRexExceptions.Listrak.AnInvalidUniformResourceIdentifierURIIsDetected, arg0);
            var ex = new ListrakPelneRexException(message)
            {
                ExceptionCode = "Plugins-Listrak-49497A61",
                ResourceKey = "AnInvalidUniformResourceIdentifierURIIsDetected",
                ResourceFileName = "Listrak",
                ResourceGroupName = "Plugins"
            };

            // Same rule as the other factories: the invariant copy is set only when the culture
            // differs from the invariant UI culture, and stays unset otherwise.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Listrak.Culture))
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Listrak.ResourceManager.GetString("AnInvalidUniformResourceIdentifierURIIsDetected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <exceptiondoc>
        /// ## Remarks
        /// This exception is thrown when an access path is invalid or missing.
        /// ## Corrective Actions
        /// Examine the access path to determine if it is valid, and change, where necessary.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-Listrak-8CCEEF75", "8CCEEF75", "Plugins", "Listrak", "AttemptedToAccessPathThatIsNotOnTheDisk", "ListrakPelneRexException")]
        public static ListrakPelneRexException AttemptedToAccessPathThatIsNotOnTheDisk(object arg0)
        {
            // arg0 fills the {0} placeholder in the resource text for this key.
            var message = string.Format(PelneRexExceptions.Listrak.AttemptedToAccessPathThatIsNotOnTheDisk, arg0);
            var ex = new ListrakPelneRexException(message)
            {
                ExceptionCode = "Plugins-Listrak-8CCEEF75",
                ResourceKey = "AttemptedToAccessPathThatIsNotOnTheDisk",
                ResourceFileName = "Listrak",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Listrak.Culture))
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Listrak.ResourceManager.GetString("AttemptedToAccessPathThatIsNotOnTheDisk", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <exceptiondoc>
        /// ## Remarks
        /// This exception is thrown when a channel is not supported or invaild.
        /// ## Corrective Actions
        /// Contact support.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-Listrak-6F366364", "6F366364", "Plugins", "Listrak", "ChannelIsNullOrInvalid", "ListrakPelneRexException")]
        public static ListrakPelneRexException ChannelIsNullOrInvalid()
        {
            // No arguments are taken, so the resource string is used as-is, without string.Format,
            // and braces in it are not treated as placeholders.
            var message = PelneRexExceptions.Listrak.ChannelIsNullOrInvalid;
            var ex = new ListrakPelneRexException(message)
            {
                ExceptionCode = "Plugins-Listrak-6F366364",
                ResourceKey = "ChannelIsNullOrInvalid",
                ResourceFileName = "Listrak",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Listrak.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Listrak.ResourceManager.GetString("ChannelIsNullOrInvalid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <exceptiondoc>
        /// ## Remarks
        /// This exception is thrown when a list failed to load.
        /// ## Corrective Actions
        /// Confirm that the list ID specified in the rule's projection is valid.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-Listrak-A66CFFC", "A66CFFC", "Plugins", "Listrak", "FailedToLoadListWithError", "ListrakPelneRexException")]
        public static ListrakPelneRexException FailedToLoadListWithError(object arg0)
        {
            // The code suffix here has seven hex digits, unlike the eight-digit suffixes of its
            // neighbours; the attribute and the body must still agree on it.
            var message = string.Format(PelneRexExceptions.Listrak.FailedToLoadListWithError, arg0);
            var ex = new ListrakPelneRexException(message)
            {
                ExceptionCode = "Plugins-Listrak-A66CFFC",
                ResourceKey = "FailedToLoadListWithError",
                ResourceFileName = "Listrak",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Listrak.Culture))
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Listrak.ResourceManager.GetString("FailedToLoadListWithError", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <exceptiondoc>
        /// ## Remarks
        /// This exception is thrown when no list field mappings exist.
        /// ## Corrective Actions
        /// Examine the mapping of contact data fields and change, where necessary.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-Listrak-208EA8D6", "208EA8D6", "Plugins", "Listrak", "FieldMappingWasNotCreated", "ListrakPelneRexException")]
        public static ListrakPelneRexException FieldMappingWasNotCreated()
        {
            // Parameterless factory, so the raw resource text becomes the message.
            var message = PelneRexExceptions.Listrak.FieldMappingWasNotCreated;
            var ex = new ListrakPelneRexException(message)
            {
                ExceptionCode = "Plugins-Listrak-208EA8D6",
                ResourceKey = "FieldMappingWasNotCreated",
                ResourceFileName = "Listrak",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Listrak.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Listrak.ResourceManager.GetString("FieldMappingWasNotCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <exceptiondoc>
        /// ## Remarks
        /// This exception is thrown when a field name is not present.
        /// ## Corrective Actions
        /// Examine the mapping of contact fields and change, where necessary.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-Listrak-ED2C7F96", "ED2C7F96", "Plugins", "Listrak", "FieldNameNotFound", "ListrakPelneRexException")]
        public static ListrakPelneRexException FieldNameNotFound(object arg0)
        {
            // The resource key and the generated property must share the name "FieldNameNotFound",
            // or the localized and invariant lookups diverge.
            var message = string.Format(PelneRexExceptions.Listrak.FieldNameNotFound, arg0);
            var ex = new ListrakPelneRexException(message)
            {
                ExceptionCode = "Plugins-Listrak-ED2C7F96",
                ResourceKey = "FieldNameNotFound",
                ResourceFileName = "Listrak",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Listrak.Culture))
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Listrak.ResourceManager.GetString("FieldNameNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <exceptiondoc>
        /// ## Remarks
        /// This exception is thrown when a folder is not present.
        /// ## Corrective Actions
        /// Examine the folder configuration in the given messaging rule, and change, where necessary.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-Listrak-F47DCAA5", "F47DCAA5", "Plugins", "Listrak", "Folder0NotFound", "ListrakPelneRexException")]
        public static ListrakPelneRexException Folder0NotFound(object arg0)
        {
            // The "0" in Folder0NotFound is part of the resource key name and must be matched
            // exactly in the string passed to GetString.
            var message = string.Format(PelneRexExceptions.Listrak.Folder0NotFound, arg0);
            var ex = new ListrakPelneRexException(message)
            {
                ExceptionCode = "Plugins-Listrak-F47DCAA5",
                ResourceKey = "Folder0NotFound",
                ResourceFileName = "Listrak",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Listrak.Culture))
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Listrak.ResourceManager.GetString("Folder0NotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <exceptiondoc>
        /// ## Remarks
        /// This exception is thrown when a mail merge has not been generated.
        /// ## Corrective Actions
        /// Contact support.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-Listrak-8AB2D769", "8AB2D769", "Plugins", "Listrak", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "ListrakPelneRexException")]
        public static ListrakPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            // Uses the resource text directly and copies it to InvariantMessage the same way, with
            // no formatting in either case.
            var message = PelneRexExceptions.Listrak.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;
            var ex = new ListrakPelneRexException(message)
            {
                ExceptionCode = "Plugins-Listrak-8AB2D769",
                ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated",
                ResourceFileName = "Listrak",
                ResourceGroupName = "Plugins"
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Listrak.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Listrak.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
