using System;

using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// This class is an exception related to GoogleCloudStorage
    /// </summary>
    public class GoogleCloudStoragePelneRexException : PelneRexException
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GoogleCloudStoragePelneRexException()
        {
            // These Cloud Storage defaults use the GoogleCloudStorage resource file and the
            // Plugins-GoogleCloudStorage-0000000 code.
            ResourceFileName = "GoogleCloudStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleCloudStorage-0000000";
        }

        /// <summary>
        /// For rethrowing the exception with custome message
        /// </summary>
        /// <param name="message">the custom message</param>
        public GoogleCloudStoragePelneRexException(string message) : base(message)
        {
            ResourceFileName = "GoogleCloudStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleCloudStorage-0000000";
        }

        /// <summary>
        /// For rethrowing the exception with custom message and the inner exception as well.
        /// </summary>
        /// <param name="message">the custom message</param>
        /// <param name="inner">The inner inner exception</param>
        public GoogleCloudStoragePelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "GoogleCloudStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleCloudStorage-0000000";
        }

        /// <summary>
        /// Return the exception with custom message
        /// </summary>
        /// <param name="message">the custom message</param>
        [ExceptionDisplay("Plugins-GoogleCloudStorage-0000000", "0000000", "Plugins", "GoogleCloudStorage", "WithMessage", "GoogleCloudStoragePelneRexException")]
        public static GoogleCloudStoragePelneRexException WithMessage(string message)
        {
            // The one-argument WithMessage gives the generic code listed in its attribute.
            var exception = new GoogleCloudStoragePelneRexException(message);
            return exception.AddMetadata<GoogleCloudStoragePelneRexException>();
        }

        /// <summary>
        /// Return the exception with custom message and the inner exception as well.
        /// </summary>
        /// <param name="message">the custom message</param>
        /// <param name="exception">The inner inner exception</param>
        public static GoogleCloudStoragePelneRexException WithMessage(string message, Exception exception)
        {
            // The caught exception is kept as the inner exception, and the code stays generic.
            var ex = new GoogleCloudStoragePelneRexException(message, exception);
            return ex.AddMetadata<GoogleCloudStoragePelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleCloudStorage-7AEDE302", "7AEDE302", "Plugins", "GoogleCloudStorage", "FailedToCreateANewGoogleDriveConnectorObject", "GoogleCloudStoragePelneRexException")]
        public static GoogleCloudStoragePelneRexException FailedToCreateANewGoogleDriveConnectorObject()
        {
            // The key FailedToCreateANewGoogleDriveConnectorObject is used as it stands, even in
            // the Cloud Storage class; changing it means changing the resource entry, ResourceKey,
            // the GetString call and the attribute together.
            string defaultMessage = PelneRexExceptions.GoogleCloudStorage.FailedToCreateANewGoogleDriveConnectorObject;
            // The initializer replaces the generic constructor values with code 7AEDE302 from the
            // attribute above.
            var ret = new GoogleCloudStoragePelneRexException(defaultMessage)
            {
                ExceptionCode = "Plugins-GoogleCloudStorage-7AEDE302",
                ResourceKey = "FailedToCreateANewGoogleDriveConnectorObject",
                ResourceFileName = "GoogleCloudStorage",
                ResourceGroupName = "Plugins"
            };
            // InvariantMessage is set only when the GoogleCloudStorage resource culture is not
            // invariant.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleCloudStorage.Culture))
            {
                ret.InvariantMessage = PelneRexExceptions.GoogleCloudStorage.ResourceManager.GetString("FailedToCreateANewGoogleDriveConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called after all properties are set so it records the final code.
            return ret.AddMetadata<GoogleCloudStoragePelneRexException>();
        }
    }
}
