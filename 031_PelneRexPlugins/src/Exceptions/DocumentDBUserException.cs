/*
 * Defines the user exception for the DocumentDB resource file. Constructors and WithMessage
 * factories use key "DynamicMessage" and code "Plugins-DocumentDB-0000000". Four factories take
 * their text from the UserExceptions.DocumentDB resource class and then override code and key
 * through an object initializer, which runs after the constructor. Each of these stores the
 * invariant-culture text when the resource Culture is not the invariant UI culture. One of them
 * formats a caller argument into both texts, and every factory returns the result of AddMetadata.
 */
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;


namespace PelneRex.Plugins.Exceptions
{
    public class DocumentDBUserException : UserException
    {
        public DocumentDBUserException()
        {
            ResourceFileName = "DocumentDB";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-DocumentDB-0000000";
        }
        
        public DocumentDBUserException(string message) : base(message)
        {
            ResourceFileName = "DocumentDB";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-DocumentDB-0000000";
        }

        public DocumentDBUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "DocumentDB";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-DocumentDB-0000000";
        }

        [ExceptionDisplay("Plugins-DocumentDB-0000000", "0000000", "Plugins", "DocumentDB", "WithMessage", "DocumentDBUserException")]
        public static DocumentDBUserException WithMessage(string message)
        {
            return new DocumentDBUserException(message).AddMetadata();
        }

        public static DocumentDBUserException WithMessage(string message, System.Exception exception)
        {
            return new DocumentDBUserException(message, exception).AddMetadata();
        }
        [ExceptionDisplay("Plugins-DocumentDB-1A551C2D", "1A551C2D", "Plugins", "DocumentDB", "AttributeTypeDoesNotSupportGetingValues", "DocumentDBUserException")]
        public static DocumentDBUserException AttributeTypeDoesNotSupportGetingValues(Object arg0)
        {
            // The resource name AttributeTypeDoesNotSupportGetingValues is used exactly as spelled
            // in the property, the ResourceKey, the GetString call and the attribute; changing the
            // spelling in only one place would break the lookup or the pairing. arg0 fills {0},
            // and null formats as an empty string.
            var exception = new DocumentDBUserException(string.Format(UserExceptions.DocumentDB.AttributeTypeDoesNotSupportGetingValues, arg0))
            {
                ExceptionCode = "Plugins-DocumentDB-1A551C2D",
                ResourceKey = "AttributeTypeDoesNotSupportGetingValues",
                ResourceFileName = "DocumentDB",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.DocumentDB.Culture.IsInvariantUICulture())
            {
                // The invariant template gets the same arg0, so both messages describe the same
                // value. A null result from GetString would make string.Format throw
                // ArgumentNullException.
                exception.InvariantMessage = string.Format(UserExceptions.DocumentDB.ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-DocumentDB-588C0A6C", "588C0A6C", "Plugins", "DocumentDB", "NeitherDateComputationNorComparisonAreSupportedYetInAzureCosmosDB", "DocumentDBUserException")]
        public static DocumentDBUserException NeitherDateComputationNorComparisonAreSupportedYetInAzureCosmosDB()
        {
            // The constructor sets the 0000000 defaults first; the initializer then replaces them
            // with code Plugins-DocumentDB-588C0A6C and this resource key.
            var exception = new DocumentDBUserException(UserExceptions.DocumentDB.NeitherDateComputationNorComparisonAreSupportedYetInAzureCosmosDB)
            {
                ExceptionCode = "Plugins-DocumentDB-588C0A6C",
                ResourceKey = "NeitherDateComputationNorComparisonAreSupportedYetInAzureCosmosDB",
                ResourceFileName = "DocumentDB",
                ResourceGroupName = "Plugins"
            };
            // InvariantMessage is filled only when this check fails; under an invariant Culture
            // this method leaves it unassigned.
            if (!UserExceptions.DocumentDB.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.DocumentDB.ResourceManager.GetString("NeitherDateComputationNorComparisonAreSupportedYetInAzureCosmosDB", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-DocumentDB-227284CA", "227284CA", "Plugins", "DocumentDB", "TheQueryIsNotSupportedInAzureCosmosDB", "DocumentDBUserException")]
        public static DocumentDBUserException TheQueryIsNotSupportedInAzureCosmosDB()
        {
            // Same three steps as the other resource-backed factories, with code suffix 227284CA
            // matching the attribute above.
            var exception = new DocumentDBUserException(UserExceptions.DocumentDB.TheQueryIsNotSupportedInAzureCosmosDB)
            {
                ExceptionCode = "Plugins-DocumentDB-227284CA",
                ResourceKey = "TheQueryIsNotSupportedInAzureCosmosDB",
                ResourceFileName = "DocumentDB",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.DocumentDB.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.DocumentDB.ResourceManager.GetString("TheQueryIsNotSupportedInAzureCosmosDB", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-DocumentDB-CEB628AB", "CEB628AB", "Plugins", "DocumentDB", "ThisTypeOfAttributeComparisonIsNotCurrentlySupported", "DocumentDBUserException")]
        public static DocumentDBUserException ThisTypeOfAttributeComparisonIsNotCurrentlySupported()
        {
            // The initializer reassigns ResourceFileName and ResourceGroupName to the values the
            // constructor already set, and only the code and key actually change.
            var exception = new DocumentDBUserException(UserExceptions.DocumentDB.ThisTypeOfAttributeComparisonIsNotCurrentlySupported)
            {
                ExceptionCode = "Plugins-DocumentDB-CEB628AB",
                ResourceKey = "ThisTypeOfAttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "DocumentDB",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.DocumentDB.Culture.IsInvariantUICulture())
            {
                // The key read here matches ResourceKey above, so the invariant and localized
                // texts come from the same resource entry.
                exception.InvariantMessage = UserExceptions.DocumentDB.ResourceManager.GetString("ThisTypeOfAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
    }
}
