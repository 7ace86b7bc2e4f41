namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Globalization;
    using PelneRex.Plugins.Exceptions.Globalization;

    /// <summary>
    /// Exception raised by the Drupal plugin.
    /// </summary>
    public class DrupalPelneRexException : PelneRexException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DrupalPelneRexException"/> class.
        /// </summary>
        public DrupalPelneRexException()
        {
            // Every constructor sets these four values itself, so an instance made without a
            // factory still carries the catch-all "DynamicMessage" key and the all-zero code
            // rather than empty values.
            ResourceFileName = "Drupal";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Drupal-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrupalPelneRexException"/> class using the specified exception message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public DrupalPelneRexException(string message) : base(message)
        {
            // The message passed in becomes the text the user sees, but the resource key stays
            // "DynamicMessage", so nothing here looks the text up again from the resource file.
            ResourceFileName = "Drupal";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Drupal-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrupalPelneRexException"/> class using the specified exception message and inner exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The inner exception</param>
        public DrupalPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // The inner exception is handed to the base type unchanged, and the identifiers are
            // set the same way as in the other constructors.
            ResourceFileName = "Drupal";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Drupal-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrupalPelneRexException"/> class using the WithMessage exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Drupal-0000000", "0000000", "Plugins", "Drupal", "WithMessage", "DrupalPelneRexException")]
        public static DrupalPelneRexException WithMessage(string message)
        {
            // The result of AddMetadata is returned, so any metadata it attaches has to be in
            // place before the caller throws.
            return new DrupalPelneRexException(message).AddMetadata<DrupalPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrupalPelneRexException"/> class using the WithMessage exception message.
        /// </summary>
        public static DrupalPelneRexException WithMessage(string message, Exception exception)
        {
            // This overload has no ExceptionDisplay attribute, but it still gets the same
            // catch-all code that the constructor sets.
            return new DrupalPelneRexException(message, exception).AddMetadata<DrupalPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrupalPelneRexException"/> class using the FailedToCreateANewDrupalConnectorObject exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Drupal-B7C96A4D", "B7C96A4D", "Plugins", "Drupal", "FailedToCreateANewDrupalConnectorObject", "DrupalPelneRexException")]
        public static DrupalPelneRexException FailedToCreateANewDrupalConnectorObject(Exception exception)
        {
            // This message comes from the resource class in the current UI culture. The
            // ExceptionCode, ResourceKey and attribute below must all keep the same name and code,
            // or the catalog and the resource entry will no longer match.
            var message = PelneRexExceptions.Drupal.FailedToCreateANewDrupalConnectorObject;
            // The object initializer runs after the constructor, so these values replace the
            // catch-all code and key set there.
            var exc = new DrupalPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Drupal-B7C96A4D",
                ResourceKey = "FailedToCreateANewDrupalConnectorObject",
                ResourceFileName = "Drupal",
                ResourceGroupName = "Plugins",
            };
            // The invariant text is filled in only when the resource culture differs from the
            // invariant one. Otherwise the Message is already in that language and
            // InvariantMessage stays unset.
            if (!PelneRexExceptions.Drupal.Culture.IsInvariantUICulture())
            {
                // Calling GetString with the invariant culture reads the invariant resources. The
                // key is the same literal as ResourceKey, so renaming one without the other leaves
                // this null.
                exc.InvariantMessage = PelneRexExceptions.Drupal.ResourceManager.GetString("FailedToCreateANewDrupalConnectorObject", CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<DrupalPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrupalPelneRexException"/> class using the RootFolderWithNameNotFound exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Drupal-F6EB0E2E", "F6EB0E2E", "Plugins", "Drupal", "RootFolderWithNameNotFound", "DrupalPelneRexException")]
        public static DrupalPelneRexException RootFolderWithNameNotFound(object arg0)
        {
            // The placeholder is filled separately for the localized text and for the invariant
            // text. A template whose placeholders don't match the single argument makes
            // string.Format throw here, before any exception is built.
            var message = string.Format(PelneRexExceptions.Drupal.RootFolderWithNameNotFound, arg0);
            var exc = new DrupalPelneRexException(message)
            {
                ExceptionCode = "Plugins-Drupal-F6EB0E2E",
                ResourceKey = "RootFolderWithNameNotFound",
                ResourceFileName = "Drupal",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Drupal.Culture.IsInvariantUICulture())
            {
                // The same argument goes into the invariant template, so both texts name the same
                // folder.
                exc.InvariantMessage = string.Format(PelneRexExceptions.Drupal.ResourceManager.GetString("RootFolderWithNameNotFound", CultureInfo.InvariantCulture), arg0);
            }
            return exc.AddMetadata<DrupalPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrupalPelneRexException"/> class using the UnableToExtractFile exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Drupal-710471E1", "710471E1", "Plugins", "Drupal", "UnableToExtractFile", "DrupalPelneRexException")]
        public static DrupalPelneRexException UnableToExtractFile()
        {
            // There is no inner exception for this one, so this failure is raised without its
            // underlying cause attached.
            var message = PelneRexExceptions.Drupal.UnableToExtractFile;
            var exc = new DrupalPelneRexException(message)
            {
                ExceptionCode = "Plugins-Drupal-710471E1",
                ResourceKey = "UnableToExtractFile",
                ResourceFileName = "Drupal",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Drupal.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Drupal.ResourceManager.GetString("UnableToExtractFile", CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<DrupalPelneRexException>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrupalPelneRexException"/> class using the UnableToExtractToken exception message.
        /// </summary>
        [ExceptionDisplay("Plugins-Drupal-F66E95CE", "F66E95CE", "Plugins", "Drupal", "UnableToExtractToken", "DrupalPelneRexException")]
        public static DrupalPelneRexException UnableToExtractToken()
        {
            var message = PelneRexExceptions.Drupal.UnableToExtractToken;
            var exc = new DrupalPelneRexException(message)
            {
                ExceptionCode = "Plugins-Drupal-F66E95CE",
                ResourceKey = "UnableToExtractToken",
                ResourceFileName = "Drupal",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Drupal.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Drupal.ResourceManager.GetString("UnableToExtractToken", CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<DrupalPelneRexException>();
        }
    }
}
