/*
 * Defines the user exception for the AzureSQLDatabase resource file, with free-text WithMessage
 * factories and two factories whose text comes from the UserExceptions.AzureSQLDatabase resource
 * class. Every constructor first stamps the default key "DynamicMessage" and the code ending in
 * 0000000. The resource-backed factories then override the code and key through an object
 * initializer, which runs after the constructor body. When the resource class's Culture is not the
 * invariant UI culture, they also store the invariant-culture text in InvariantMessage. Every
 * factory returns the result of AddMetadata.
 */
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;


namespace PelneRex.Plugins.Exceptions
{
    public class AzureSQLDatabaseUserException : UserException
    {
        public AzureSQLDatabaseUserException()
        {
            ResourceFileName = "AzureSQLDatabase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLDatabase-0000000";
        }
        
        public AzureSQLDatabaseUserException(string message) : base(message)
        {
            ResourceFileName = "AzureSQLDatabase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLDatabase-0000000";
        }

        public AzureSQLDatabaseUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureSQLDatabase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLDatabase-0000000";
        }

        [ExceptionDisplay("Plugins-AzureSQLDatabase-0000000", "0000000", "Plugins", "AzureSQLDatabase", "WithMessage", "AzureSQLDatabaseUserException")]
        public static AzureSQLDatabaseUserException WithMessage(string message)
        {
            return new AzureSQLDatabaseUserException(message).AddMetadata();
        }

        public static AzureSQLDatabaseUserException WithMessage(string message, System.Exception exception)
        {
            return new AzureSQLDatabaseUserException(message, exception).AddMetadata();
        }
        [ExceptionDisplay("Plugins-AzureSQLDatabase-136B878", "136B878", "Plugins", "AzureSQLDatabase", "AzureSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "AzureSQLDatabaseUserException")]
        public static AzureSQLDatabaseUserException AzureSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            // The message is the resource text looked up under the resource class's current
            // Culture. The initializer then replaces the constructor's defaults, for example
            // turning code Plugins-AzureSQLDatabase-0000000 into Plugins-AzureSQLDatabase-136B878
            // and key DynamicMessage into the resource name.
            var exception = new AzureSQLDatabaseUserException(UserExceptions.AzureSQLDatabase.AzureSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON)
            {
                ExceptionCode = "Plugins-AzureSQLDatabase-136B878",
                ResourceKey = "AzureSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
                ResourceFileName = "AzureSQLDatabase",
                ResourceGroupName = "Plugins"
            };
            // A second lookup with InvariantCulture happens only when this check fails, so a
            // localized message always has an invariant copy stored next to it.
            if (!UserExceptions.AzureSQLDatabase.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.AzureSQLDatabase.ResourceManager.GetString("AzureSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-AzureSQLDatabase-2A502C36", "2A502C36", "Plugins", "AzureSQLDatabase", "DataImportFailed", "AzureSQLDatabaseUserException")]
        public static AzureSQLDatabaseUserException DataImportFailed(System.Exception exception)
        {
            // The caught exception goes through the two-argument constructor and becomes
            // InnerException. The local is named exception2 because the parameter already uses the
            // name exception.
            var exception2 = new AzureSQLDatabaseUserException(UserExceptions.AzureSQLDatabase.DataImportFailed, exception)
            {
                ExceptionCode = "Plugins-AzureSQLDatabase-2A502C36",
                ResourceKey = "DataImportFailed",
                ResourceFileName = "AzureSQLDatabase",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.AzureSQLDatabase.Culture.IsInvariantUICulture())
            {
                // The same resource key as the ResourceKey above is used, so the localized and
                // invariant texts stay paired.
                exception2.InvariantMessage = UserExceptions.AzureSQLDatabase.ResourceManager.GetString("DataImportFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }
    }
}
