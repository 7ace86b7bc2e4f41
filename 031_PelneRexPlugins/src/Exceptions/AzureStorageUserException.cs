/*
 * Defines the user exception for the AzureStorage resource file. Its constructors and WithMessage
 * factories use the default key "DynamicMessage" and code "Plugins-AzureStorage-0000000".
 * FailedToUploadFile instead takes its text from the UserExceptions.AzureStorage resource class
 * and overrides code and key after construction. It also records the invariant-culture text
 * whenever the resource Culture is not invariant.
 */
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;


namespace PelneRex.Plugins.Exceptions
{
    public class AzureStorageUserException : UserException
    {
        public AzureStorageUserException()
        {
            ResourceFileName = "AzureStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureStorage-0000000";
        }
        
        public AzureStorageUserException(string message) : base(message)
        {
            ResourceFileName = "AzureStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureStorage-0000000";
        }

        public AzureStorageUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureStorage";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureStorage-0000000";
        }

        [ExceptionDisplay("Plugins-AzureStorage-0000000", "0000000", "Plugins", "AzureStorage", "WithMessage", "AzureStorageUserException")]
        public static AzureStorageUserException WithMessage(string message)
        {
            return new AzureStorageUserException(message).AddMetadata();
        }

        public static AzureStorageUserException WithMessage(string message, System.Exception exception)
        {
            return new AzureStorageUserException(message, exception).AddMetadata();
        }
        [ExceptionDisplay("Plugins-AzureStorage-A2A3C4ED", "A2A3C4ED", "Plugins", "AzureStorage", "FailedToUploadFile", "AzureStorageUserException")]
        public static AzureStorageUserException FailedToUploadFile()
        {
            // The constructor runs first and sets the 0000000 defaults; the initializer that
            // follows overwrites them with code Plugins-AzureStorage-A2A3C4ED and key
            // FailedToUploadFile. ResourceFileName and ResourceGroupName are reassigned to the
            // same values.
            var exception = new AzureStorageUserException(UserExceptions.AzureStorage.FailedToUploadFile)
            {
                ExceptionCode = "Plugins-AzureStorage-A2A3C4ED",
                ResourceKey = "FailedToUploadFile",
                ResourceFileName = "AzureStorage",
                ResourceGroupName = "Plugins"
            };
            // When the Culture check fails, InvariantMessage gets the FailedToUploadFile text read
            // with CultureInfo.InvariantCulture; otherwise this method leaves InvariantMessage
            // untouched.
            if (!UserExceptions.AzureStorage.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.AzureStorage.ResourceManager.GetString("FailedToUploadFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
    }
}
