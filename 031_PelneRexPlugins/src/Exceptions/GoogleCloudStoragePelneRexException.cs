/*
 * Builds PelneRexException instances for Google Cloud Storage errors. The constructors set a
 * generic DynamicMessage identity. WithMessage keeps it for caller text, while the single keyed
 * factory overrides code and key, reads its message from the GoogleCloudStorage resource class,
 * adds invariant-culture text when needed, and returns the exception after AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Plugins.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every code here begins with Plugins-GoogleCloudStorage-, and the suffix identifies the case.
    /// </summary>
    public class GoogleCloudStoragePelneRexException : PelneRexException
    {
        /// <summary>
        /// The same four defaults are set in each constructor, so a change must be made in all
        /// three.
        /// </summary>
        public GoogleCloudStoragePelneRexException()
        {
            ResourceFileName = "GoogleCloudStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleCloudStorage-0000000";
        }

        public GoogleCloudStoragePelneRexException(string message) : base(message)
        {
            ResourceFileName = "GoogleCloudStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleCloudStorage-0000000";
        }

        public GoogleCloudStoragePelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "GoogleCloudStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleCloudStorage-0000000";
        }

        /// <summary>
        /// This factory keeps the 0000000 code and DynamicMessage key, because the text comes from
        /// the caller and not from a resource entry.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleCloudStorage-0000000", "0000000", "Plugins", "GoogleCloudStorage", "WithMessage", "GoogleCloudStoragePelneRexException")]
        public static GoogleCloudStoragePelneRexException WithMessage(string message)
        {
            return new GoogleCloudStoragePelneRexException(message).AddMetadata<GoogleCloudStoragePelneRexException>();
        }

        public static GoogleCloudStoragePelneRexException WithMessage(string message, Exception exception)
        {
            return new GoogleCloudStoragePelneRexException(message, exception).AddMetadata<GoogleCloudStoragePelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleCloudStorage-7AEDE302", "7AEDE302", "Plugins", "GoogleCloudStorage", "FailedToCreateANewGoogleDriveConnectorObject", "GoogleCloudStoragePelneRexException")]
        public static GoogleCloudStoragePelneRexException FailedToCreateANewGoogleDriveConnectorObject()
        {
            // The initializer overrides the constructor defaults with suffix 7AEDE302. The key
            // string must match both the resource property and the GetString lookup below.
            var ex = new GoogleCloudStoragePelneRexException(Globalization.PelneRexExceptions.GoogleCloudStorage.FailedToCreateANewGoogleDriveConnectorObject)
            { ExceptionCode = "Plugins-GoogleCloudStorage-7AEDE302", ResourceKey = "FailedToCreateANewGoogleDriveConnectorObject", ResourceFileName = "GoogleCloudStorage", ResourceGroupName = "Plugins" };
            // When the resource culture is invariant, Message already holds the invariant text, so
            // InvariantMessage is not assigned.
            if (!Globalization.PelneRexExceptions.GoogleCloudStorage.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.PelneRexExceptions.GoogleCloudStorage.ResourceManager.GetString("FailedToCreateANewGoogleDriveConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleCloudStoragePelneRexException>();
        }

    }
}
