/*
 * Builds the exceptions that the CheetahDigital plugin shows to users, each tagged with a code and
 * with the resource file, group and key its text comes from. The three constructors set the
 * generic "DynamicMessage" key and the zero code, so a bare message still carries an identity. The
 * named factories then overwrite the key and code in object initializers, which run after the
 * constructor body. Factories that take arg0 put it into a {0} placeholder in the localized
 * resource text. When the resource culture is not invariant, they also keep an invariant-culture
 * copy in InvariantMessage, and every factory returns the result of passing its instance through
 * AddMetadata.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using Globalization = PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The exception thrown to display to the user.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1032:ImplementStandardExceptionConstructors")]
    public class CheetahDigitalUserException : UserException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheetahDigitalUserException"/> class.
        /// </summary>
        public CheetahDigitalUserException() : base()
        {
            // These four values say where the text came from; a caller who only supplies a
            // free-form message keeps the generic key and the zero code.
            ResourceFileName = "CheetahDigital";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-CheetahDigital-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheetahDigitalUserException"/> class with a specified error message.
        /// </summary>
        public CheetahDigitalUserException(string? message) : base(message)
        {
            // Sets the same defaults as the parameterless constructor; the message goes to the
            // base unchanged, including null.
            ResourceFileName = "CheetahDigital";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-CheetahDigital-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheetahDigitalUserException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "RS0022:Constructor make noninheritable base class inheritable", Justification = "This is designed to have this overload.")]
        public CheetahDigitalUserException(string? message, Exception? inner) : base(message, inner)
        {
            // Sets the same defaults again, and hands the inner exception to the base constructor
            // together with the message.
            ResourceFileName = "CheetahDigital";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-CheetahDigital-0000000";
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-0000000", "0000000", "Plugins", "CheetahDigital", "WithMessage", "CheetahDigitalUserException")]
        public static CheetahDigitalUserException WithMessage(string message)
        {
            // The message is used as given, with no resource lookup or formatting, so ResourceKey
            // stays "DynamicMessage".
            return new CheetahDigitalUserException(message).AddMetadata();
        }

        /// <summary>
        /// Create a new exception that will be displayed to the user based on a dynamic message string.
        /// </summary>
        public static CheetahDigitalUserException WithMessage(string message, Exception exception)
        {
            // Works like the one-argument overload but also passes the causing exception; unlike
            // that overload, it carries no ExceptionDisplay attribute.
            return new CheetahDigitalUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute repeats the code, its short form, the group, file, key and class name that
        /// the method body assigns. If one side is edited, the other has to follow or the two will
        /// disagree.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-165C4841", "165C4841", "Plugins", "CheetahDigital", "AttributeColumnWasNotFoundInTheListDataFieldMappings", "CheetahDigitalUserException")]
        public static CheetahDigitalUserException AttributeColumnWasNotFoundInTheListDataFieldMappings(object arg0)
        {
            // string.Format puts arg0 in place of {0} in the localized text. For a text "Column
            // {0} was not found" and arg0 "Email", the message becomes "Column Email was not
            // found". A null arg0 becomes an empty string, and a placeholder above {0} throws
            // FormatException.
            var resultMessage = string.Format(Globalization.UserExceptions.CheetahDigital.AttributeColumnWasNotFoundInTheListDataFieldMappings, arg0 /* {0} */);
            // The initializer runs after the constructor and replaces the "DynamicMessage" key and
            // zero code that it set; the file and group get the same values again.
            var result = new CheetahDigitalUserException(resultMessage)
            {
                ExceptionCode = "Plugins-CheetahDigital-165C4841",
                ResourceKey = "AttributeColumnWasNotFoundInTheListDataFieldMappings",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins",
            };
            // When the resource class culture is not invariant, Message holds localized text, so a
            // second copy is built from the invariant culture; otherwise InvariantMessage is not
            // assigned here.
            if (!Globalization.UserExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture returns the neutral entry; a null result
                // makes string.Format throw.
                result.InvariantMessage = string.Format(Globalization.UserExceptions.CheetahDigital.ResourceManager.GetString("AttributeColumnWasNotFoundInTheListDataFieldMappings", System.Globalization.CultureInfo.InvariantCulture)!, arg0 /* {0} */);
            }
            // AddMetadata is called last, after every property is set, so it runs on the final
            // code, key and messages.
            return result.AddMetadata();
        }

        /// <summary>
        /// Follows the same attribute pattern; its short code has to stay paired with the
        /// ResourceKey assigned below.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-AED9D8AB", "AED9D8AB", "Plugins", "CheetahDigital", "NestedDynamicContentIsNotSupportedForTypeEmailOffer", "CheetahDigitalUserException")]
        public static CheetahDigitalUserException NestedDynamicContentIsNotSupportedForTypeEmailOffer(object arg0)
        {
            // Formatted like the lookup above, with arg0 as the only argument.
            var resultMessage = string.Format(Globalization.UserExceptions.CheetahDigital.NestedDynamicContentIsNotSupportedForTypeEmailOffer, arg0 /* {0} */);
            var result = new CheetahDigitalUserException(resultMessage)
            {
                ExceptionCode = "Plugins-CheetahDigital-AED9D8AB",
                ResourceKey = "NestedDynamicContentIsNotSupportedForTypeEmailOffer",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                // The invariant copy is formatted with the same arg0, so both messages describe
                // the same value.
                result.InvariantMessage = string.Format(Globalization.UserExceptions.CheetahDigital.ResourceManager.GetString("NestedDynamicContentIsNotSupportedForTypeEmailOffer", System.Globalization.CultureInfo.InvariantCulture)!, arg0 /* {0} */);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// This factory takes no argument, so the resource text is used without formatting.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-525AECB7", "525AECB7", "Plugins", "CheetahDigital", "OnlyAttributeValuesAreSupportedForDynamicAssetContentSelection", "CheetahDigitalUserException")]
        public static CheetahDigitalUserException OnlyAttributeValuesAreSupportedForDynamicAssetContentSelection()
        {
            // There is no string.Format call here, so any braces in this resource text stay
            // literal in the message.
            var result = new CheetahDigitalUserException(Globalization.UserExceptions.CheetahDigital.OnlyAttributeValuesAreSupportedForDynamicAssetContentSelection)
            {
                ExceptionCode = "Plugins-CheetahDigital-525AECB7",
                ResourceKey = "OnlyAttributeValuesAreSupportedForDynamicAssetContentSelection",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                // Nothing is formatted, so a null lookup cannot throw here; a missing invariant
                // entry simply leaves InvariantMessage null.
                result.InvariantMessage = Globalization.UserExceptions.CheetahDigital.ResourceManager.GetString("OnlyAttributeValuesAreSupportedForDynamicAssetContentSelection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Another no-argument factory; the attribute's key argument must match the property name
        /// read below.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-C2BEF52A", "C2BEF52A", "Plugins", "CheetahDigital", "PleaseSelectDatabaseEntity", "CheetahDigitalUserException")]
        public static CheetahDigitalUserException PleaseSelectDatabaseEntity()
        {
            var result = new CheetahDigitalUserException(Globalization.UserExceptions.CheetahDigital.PleaseSelectDatabaseEntity)
            {
                ExceptionCode = "Plugins-CheetahDigital-C2BEF52A",
                ResourceKey = "PleaseSelectDatabaseEntity",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                // Read directly, as in the factory above; no placeholder is filled.
                result.InvariantMessage = Globalization.UserExceptions.CheetahDigital.ResourceManager.GetString("PleaseSelectDatabaseEntity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// The key in this attribute is also the name used for both the localized property and the
        /// invariant GetString lookup.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-8DF6691A", "8DF6691A", "Plugins", "CheetahDigital", "PleaseSpecifyValidJSONContent", "CheetahDigitalUserException")]
        public static CheetahDigitalUserException PleaseSpecifyValidJSONContent()
        {
            var result = new CheetahDigitalUserException(Globalization.UserExceptions.CheetahDigital.PleaseSpecifyValidJSONContent)
            {
                ExceptionCode = "Plugins-CheetahDigital-8DF6691A",
                ResourceKey = "PleaseSpecifyValidJSONContent",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.UserExceptions.CheetahDigital.ResourceManager.GetString("PleaseSpecifyValidJSONContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// No-argument factory built the same way as PleaseSelectDatabaseEntity.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-3176EF9B", "3176EF9B", "Plugins", "CheetahDigital", "PropertyMapIsNotProvided", "CheetahDigitalUserException")]
        public static CheetahDigitalUserException PropertyMapIsNotProvided()
        {
            var result = new CheetahDigitalUserException(Globalization.UserExceptions.CheetahDigital.PropertyMapIsNotProvided)
            {
                ExceptionCode = "Plugins-CheetahDigital-3176EF9B",
                ResourceKey = "PropertyMapIsNotProvided",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.UserExceptions.CheetahDigital.ResourceManager.GetString("PropertyMapIsNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Takes one argument again, so it follows the string.Format path used by the first two
        /// factories.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-54776706", "54776706", "Plugins", "CheetahDigital", "TableAssetsAreNotSupportedForTypeOfEmailOffer", "CheetahDigitalUserException")]
        public static CheetahDigitalUserException TableAssetsAreNotSupportedForTypeOfEmailOffer(object arg0)
        {
            // A resource text with no {0} placeholder would ignore arg0 without an error.
            var resultMessage = string.Format(Globalization.UserExceptions.CheetahDigital.TableAssetsAreNotSupportedForTypeOfEmailOffer, arg0 /* {0} */);
            var result = new CheetahDigitalUserException(resultMessage)
            {
                ExceptionCode = "Plugins-CheetahDigital-54776706",
                ResourceKey = "TableAssetsAreNotSupportedForTypeOfEmailOffer",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.UserExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                // Passes the same arg0 as the localized message, so the invariant text names the
                // same value.
                result.InvariantMessage = string.Format(Globalization.UserExceptions.CheetahDigital.ResourceManager.GetString("TableAssetsAreNotSupportedForTypeOfEmailOffer", System.Globalization.CultureInfo.InvariantCulture)!, arg0 /* {0} */);
            }
            // Returns the instance from AddMetadata rather than throwing it; the caller decides
            // whether to throw.
            return result.AddMetadata();
        }
    }
}
