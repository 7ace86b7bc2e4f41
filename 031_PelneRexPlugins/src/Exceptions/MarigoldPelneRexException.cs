/*
 * Defines the Marigold plugin's exception type and a set of static factories that build, but do
 * not throw, instances of it. Apart from the two WithMessage overloads, which take the caller's
 * own text, each factory reads a template from the PelneRexExceptions.Marigold resource class,
 * formats it with any arguments and passes the result to a constructor. An object initializer then
 * replaces the constructor's default ExceptionCode and ResourceKey with values tied to that one
 * entry. When the resource culture is not the invariant UI culture, the same key is read again in
 * the invariant culture to fill InvariantMessage. Every factory ends by passing the finished
 * object to AddMetadata and returning the result, so throwing is left to the caller.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Fills in ResourceFileName, ResourceGroupName, ResourceKey, ExceptionCode and
    /// InvariantMessage, none of which are declared here. Every constructor and every factory
    /// assigns the first four. The ExceptionDisplay attribute on a factory repeats that factory's
    /// code, suffix, group, file and method name, so the attribute and the runtime values can be
    /// matched.
    /// </summary>
    public class MarigoldPelneRexException : PelneRexException
    {
        /// <summary>
        /// Builds an instance without a message. None of the three constructors chains to another,
        /// so each repeats the same four default assignments, and any change to the defaults has to
        /// be made in all three.
        /// </summary>
        public MarigoldPelneRexException()
        {
            // These defaults point at the generic DynamicMessage entry. The factories below
            // overwrite them in an object initializer, which runs after the constructor body. For
            // example, AudienceFilterNotFound first gets ExceptionCode Plugins-Marigold-0000000
            // here and then Plugins-Marigold-A6CBB0B from its initializer.
            ResourceFileName = "Marigold";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            // ExceptionCode is the group, the file name and a suffix joined by hyphens. The suffix
            // 0000000 is the one the WithMessage attribute lists as its second argument.
            ExceptionCode = "Plugins-Marigold-0000000";
        }

        /// <summary>
        /// Every factory without an inner exception uses this constructor. The message reaches the
        /// base already localized and formatted, so this constructor does no resource lookup of its
        /// own.
        /// </summary>
        public MarigoldPelneRexException(string message) : base(message)
        {
            // These are the same defaults as in the parameterless constructor. WithMessage(string)
            // relies on them staying in place, because it sets nothing else.
            ResourceFileName = "Marigold";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Marigold-0000000";
        }

        /// <summary>
        /// WithMessage(string, Exception) and the three SFTP or FTP factories use this constructor
        /// to keep the underlying failure as InnerException next to a fixed message.
        /// </summary>
        public MarigoldPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // These defaults survive only where no initializer replaces them, which among the
            // factories happens in WithMessage(string, Exception) alone.
            ResourceFileName = "Marigold";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Marigold-0000000";
        }

        /// <summary>
        /// The inner exception or reason why this exception is thrown.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-0000000", "0000000", "Plugins", "Marigold", "WithMessage", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException WithMessage(string message)
        {
            // The caller's text becomes Message unchanged, while ResourceKey stays DynamicMessage
            // and ExceptionCode keeps the 0000000 suffix. No InvariantMessage is looked up, since
            // no resource key names this text, so it stays in whatever language the caller wrote
            // it.
            return new MarigoldPelneRexException(message).AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// The inner exception or reason why this exception is thrown.
        /// </summary>
        public static MarigoldPelneRexException WithMessage(string message, Exception exception)
        {
            // Works like the one-argument overload but also keeps exception as InnerException.
            // Unlike that overload, it carries no ExceptionDisplay attribute.
            return new MarigoldPelneRexException(message, exception).AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// An invalid Uniform Resource Identifier (URI) is detected.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-49497A61", "49497A61", "Plugins", "Marigold", "AnInvalidUniformResourceIdentifierURIIsDetected", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException AnInvalidUniformResourceIdentifierURIIsDetected(object arg0)
        {
            // The localized template comes from PelneRexExceptions.Marigold and is formatted with
            // arg0 before the object is built, so a template whose placeholders need more than one
            // argument makes string.Format throw FormatException here instead of returning an
            // exception.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.AnInvalidUniformResourceIdentifierURIIsDetected, arg0))
            {
                ExceptionCode = "Plugins-Marigold-49497A61",
                ResourceKey = "AnInvalidUniformResourceIdentifierURIIsDetected",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            // Message already holds text in the culture selected by
            // PelneRexExceptions.Marigold.Culture. Only when that is not the invariant UI culture
            // is a second copy needed, so this branch fills InvariantMessage and otherwise leaves
            // it as the base class set it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // The invariant template is looked up by a literal key rather than through the
                // generated property, so the string must match the resource name exactly.
                // ResourceManager.GetString returns null for an unknown key, and string.Format
                // then throws ArgumentNullException. arg0 is still formatted with the current
                // culture, so a value such as 1.5 can appear as 1,5 even in the invariant text.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("AnInvalidUniformResourceIdentifierURIIsDetected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // AddMetadata runs last, after ExceptionCode, ResourceKey and InvariantMessage hold
            // their final values, so anything it reads from them sees this factory's entry rather
            // than the constructor defaults.
            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// At least one campaing email message body is required.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-D6A7AFF8", "D6A7AFF8", "Plugins", "Marigold", "AtLeastOneCampaingnEmailMessageBodyIsRequired", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException AtLeastOneCampaingnEmailMessageBodyIsRequired()
        {
            // There are no arguments, so the resource text goes straight to the constructor
            // without string.Format, and any braces in it are kept literally instead of being read
            // as placeholders.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.AtLeastOneCampaingnEmailMessageBodyIsRequired)
            {
                ExceptionCode = "Plugins-Marigold-D6A7AFF8",
                ResourceKey = "AtLeastOneCampaingnEmailMessageBodyIsRequired",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // With no string.Format around it, a missing invariant entry makes GetString
                // return null. InvariantMessage then simply becomes null without an exception,
                // unlike in the factories that format an argument.
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("AtLeastOneCampaingnEmailMessageBodyIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// At least one data field of email type must be configured.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-90090095", "90090095", "Plugins", "Marigold", "AtLeastOneDataFieldOfEmailTypeMustBeConfigured", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException AtLeastOneDataFieldOfEmailTypeMustBeConfigured()
        {
            // Only the resource key and the code suffix set this factory apart from its
            // neighbours. The key appears in four places (the generated property, ResourceKey, the
            // GetString call and the attribute), and all four have to change together.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.AtLeastOneDataFieldOfEmailTypeMustBeConfigured)
            {
                ExceptionCode = "Plugins-Marigold-90090095",
                ResourceKey = "AtLeastOneDataFieldOfEmailTypeMustBeConfigured",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // This is the invariant copy of the fixed email-field text. It is read only when
                // the branch above finds a non-invariant culture.
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("AtLeastOneDataFieldOfEmailTypeMustBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// At least one data field of type &apos;{0}&apos; must be configured.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-C59DB199", "C59DB199", "Plugins", "Marigold", "AtLeastOneDataFieldOfTypeMustBeConfigured", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException AtLeastOneDataFieldOfTypeMustBeConfigured(object arg0)
        {
            // arg0 fills the quoted placeholder, and string.Format renders a null arg0 as an empty
            // string, so a null type gives two adjacent quotes rather than an exception. If the
            // resource reads like the summary, arg0 = "Date" produces: At least one data field of
            // type 'Date' must be configured.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.AtLeastOneDataFieldOfTypeMustBeConfigured, arg0))
            {
                ExceptionCode = "Plugins-Marigold-C59DB199",
                ResourceKey = "AtLeastOneDataFieldOfTypeMustBeConfigured",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // Both formats receive the same arg0, so Message and InvariantMessage name the
                // same type and differ only in the language of the surrounding template.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("AtLeastOneDataFieldOfTypeMustBeConfigured", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Attempted to access a path &apos;{0}&apos; that is not on the disk.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-998197D4", "998197D4", "Plugins", "Marigold", "AttemptedToAccessAPathThatIsNotOnTheDisk", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException AttemptedToAccessAPathThatIsNotOnTheDisk(object arg0)
        {
            // arg0 is typed object, so string.Format inserts its string form. A path object passed
            // here contributes whatever its conversion returns, not necessarily the raw path text.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.AttemptedToAccessAPathThatIsNotOnTheDisk, arg0))
            {
                ExceptionCode = "Plugins-Marigold-998197D4",
                ResourceKey = "AttemptedToAccessAPathThatIsNotOnTheDisk",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // Only the template around the path is culture specific, so the path itself
                // appears identically in both texts.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("AttemptedToAccessAPathThatIsNotOnTheDisk", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Audience filter not found.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-A6CBB0B", "A6CBB0B", "Plugins", "Marigold", "AudienceFilterNotFound", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException AudienceFilterNotFound()
        {
            // This is a fixed message with no arguments, so nothing in the exception says which
            // filter was missing.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.AudienceFilterNotFound)
            {
                ExceptionCode = "Plugins-Marigold-A6CBB0B",
                ResourceKey = "AudienceFilterNotFound",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("AudienceFilterNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The object is returned, not thrown, so building it has no effect on control flow
            // until a caller throws it.
            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Batch import result not found.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-F602E873", "F602E873", "Plugins", "Marigold", "BatchImportResultNotFound", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException BatchImportResultNotFound()
        {
            // The message-only constructor leaves InnerException unset. A caller that wants to
            // keep a lower-level failure alongside this situation has only WithMessage(string,
            // Exception) for that, at the cost of the generic code.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.BatchImportResultNotFound)
            {
                ExceptionCode = "Plugins-Marigold-F602E873",
                ResourceKey = "BatchImportResultNotFound",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("BatchImportResultNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Campaign not found.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-D1F2072D", "D1F2072D", "Plugins", "Marigold", "CampaignNotFound", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException CampaignNotFound()
        {
            // A fixed text with no campaign identifier. The distinct code suffix in the
            // initializer is what separates it from other not-found cases.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.CampaignNotFound)
            {
                ExceptionCode = "Plugins-Marigold-D1F2072D",
                ResourceKey = "CampaignNotFound",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            // The culture test reads PelneRexExceptions.Marigold.Culture on every call, so
            // changing that property between calls changes whether later exceptions get an
            // InvariantMessage.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("CampaignNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Campaign stat does not exists.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-78ED9E34", "78ED9E34", "Plugins", "Marigold", "CampaignStatDoesNotExists", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException CampaignStatDoesNotExists()
        {
            // This is separate from StatisticsForCampaignNotFound further down: it takes no
            // campaign argument and has its own key and code, so swapping one for the other
            // changes the ExceptionCode callers see.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.CampaignStatDoesNotExists)
            {
                ExceptionCode = "Plugins-Marigold-78ED9E34",
                ResourceKey = "CampaignStatDoesNotExists",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("CampaignStatDoesNotExists", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Could not establish SFTP FTP connection.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-50810974", "50810974", "Plugins", "Marigold", "CouldNotEstablishSFTPFTPConnection", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException CouldNotEstablishSFTPFTPConnection(Exception exception)
        {
            // The parameter is named exception, so the new object is called pelneRexException to
            // avoid shadowing; the SFTP or FTP failure is attached as InnerException while the
            // message stays the fixed localized text.
            var pelneRexException = new MarigoldPelneRexException(PelneRexExceptions.Marigold.CouldNotEstablishSFTPFTPConnection, exception)
            {
                ExceptionCode = "Plugins-Marigold-50810974",
                ResourceKey = "CouldNotEstablishSFTPFTPConnection",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // The invariant text is fixed as well. Neither Message nor InvariantMessage
                // includes the inner failure's own message, which stays reachable only through
                // InnerException.
                pelneRexException.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("CouldNotEstablishSFTPFTPConnection", System.Globalization.CultureInfo.InvariantCulture);
            }

            return pelneRexException.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Could not resolve the selected FTP location.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-6E4DE5DE", "6E4DE5DE", "Plugins", "Marigold", "CouldNotResolveSelectedFtpLocation", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException CouldNotResolveSelectedFtpLocation()
        {
            // Although it concerns FTP, this factory takes no inner exception, unlike the three
            // SFTP/FTP factories, so it carries only the fixed message.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.CouldNotResolveSelectedFtpLocation)
            {
                ExceptionCode = "Plugins-Marigold-6E4DE5DE",
                ResourceKey = "CouldNotResolveSelectedFtpLocation",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("CouldNotResolveSelectedFtpLocation", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Data field {0} is missing.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-17FE31FE", "17FE31FE", "Plugins", "Marigold", "DataField0IsMissing", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException DataField0IsMissing(object arg0)
        {
            // Its summary matches that of DataFieldIsMissing below, but it reads a different
            // resource entry and returns a different ExceptionCode, so the two texts can be edited
            // independently.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.DataField0IsMissing, arg0))
            {
                ExceptionCode = "Plugins-Marigold-17FE31FE",
                ResourceKey = "DataField0IsMissing",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // The invariant copy is formatted with the same arg0, so the missing field's name
                // appears in both messages.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("DataField0IsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Data field {0} is missing.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-12C578B2", "12C578B2", "Plugins", "Marigold", "DataFieldIsMissing", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException DataFieldIsMissing(object arg0)
        {
            // The placeholder here is unquoted in the summary, so with arg0 = "Email" a matching
            // template gives: Data field Email is missing.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.DataFieldIsMissing, arg0))
            {
                ExceptionCode = "Plugins-Marigold-12C578B2",
                ResourceKey = "DataFieldIsMissing",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // The key string passed to GetString is DataFieldIsMissing, not
                // DataField0IsMissing. Editing the wrong one changes the other factory's invariant
                // text.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("DataFieldIsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Dynamic asset &apos;{0}&apos; requires at least one reserve data field of type string.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-DEF8F73", "DEF8F73", "Plugins", "Marigold", "DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString(object arg0)
        {
            // ResourceKey, the property on PelneRexExceptions.Marigold and the GetString key all
            // use the same long name; a mismatch between them would make Message and
            // InvariantMessage come from different entries.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString, arg0))
            {
                ExceptionCode = "Plugins-Marigold-DEF8F73",
                ResourceKey = "DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // arg0 is formatted twice, once for each template, so its string conversion runs
                // twice whenever the culture is not invariant.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Dynamic assets require unmapped data fields of type long string for personalized content.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-3D916528", "3D916528", "Plugins", "Marigold", "DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent()
        {
            // The message names no asset, unlike the factory above, which takes one. No
            // string.Format is applied, so the text is used as stored.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent)
            {
                ExceptionCode = "Plugins-Marigold-3D916528",
                ResourceKey = "DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Email or phone data field is missing.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-CB2CB9F1", "CB2CB9F1", "Plugins", "Marigold", "EmailOrPhoneDataFieldIsMissing", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException EmailOrPhoneDataFieldIsMissing()
        {
            // A fixed text for a missing email or phone field. Which of the two is absent is not
            // recorded on the exception.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.EmailOrPhoneDataFieldIsMissing)
            {
                ExceptionCode = "Plugins-Marigold-CB2CB9F1",
                ResourceKey = "EmailOrPhoneDataFieldIsMissing",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("EmailOrPhoneDataFieldIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Email subject is required.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-6E36A1BB", "6E36A1BB", "Plugins", "Marigold", "EmailSubjectIsRequired", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException EmailSubjectIsRequired()
        {
            // The resource text goes in unformatted. The initializer then gives it its own code
            // and key in place of the DynamicMessage defaults.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.EmailSubjectIsRequired)
            {
                ExceptionCode = "Plugins-Marigold-6E36A1BB",
                ResourceKey = "EmailSubjectIsRequired",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("EmailSubjectIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Sender email &apos;{0}&apos; does not match any sender profile. Only email senders from sender profiles can be used with Marigold.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-B7E4C1A9", "B7E4C1A9", "Plugins", "Marigold", "SenderEmailDoesNotMatchAnySenderProfile", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException SenderEmailDoesNotMatchAnySenderProfile(object arg0)
        {
            // The sender address in arg0 appears in Message and, in a non-invariant culture, in
            // InvariantMessage as well, so it is carried in both texts.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.SenderEmailDoesNotMatchAnySenderProfile, arg0))
            {
                ExceptionCode = "Plugins-Marigold-B7E4C1A9",
                ResourceKey = "SenderEmailDoesNotMatchAnySenderProfile",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // Only arg0 is passed, so the invariant template, like the localized one, may
                // refer to no placeholder above {0}.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("SenderEmailDoesNotMatchAnySenderProfile", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Dynamic sender email address &apos;{0}&apos; resolves to more than one address.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-D3A1F60B", "D3A1F60B", "Plugins", "Marigold", "DynamicSenderEmailResolvesToMoreThanOneAddress", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException DynamicSenderEmailResolvesToMoreThanOneAddress(object arg0)
        {
            // arg0 is the dynamic sender expression that resolved to several addresses. It is
            // inserted as given, and the resolved addresses themselves are not part of the
            // exception.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.DynamicSenderEmailResolvesToMoreThanOneAddress, arg0))
            {
                ExceptionCode = "Plugins-Marigold-D3A1F60B",
                ResourceKey = "DynamicSenderEmailResolvesToMoreThanOneAddress",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("DynamicSenderEmailResolvesToMoreThanOneAddress", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Email template image not found.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-32BED36", "32BED36", "Plugins", "Marigold", "EmailTemplateImageNotFound", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException EmailTemplateImageNotFound()
        {
            // This is a fixed message. The image that was not found is not recorded, so it has to
            // be reported by the caller if needed.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.EmailTemplateImageNotFound)
            {
                ExceptionCode = "Plugins-Marigold-32BED36",
                ResourceKey = "EmailTemplateImageNotFound",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("EmailTemplateImageNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Export file could not be found.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-35304F4D", "35304F4D", "Plugins", "Marigold", "ExportFileNotFound", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException ExportFileNotFound()
        {
            // The key and code both follow the ExportFileNotFound name, while the summary wording
            // differs slightly. Message comes from whatever the resource entry holds.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.ExportFileNotFound)
            {
                ExceptionCode = "Plugins-Marigold-35304F4D",
                ResourceKey = "ExportFileNotFound",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("ExportFileNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Failed to create content block &apos;{0}&apos;.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-E57E2698", "E57E2698", "Plugins", "Marigold", "FailedToCreateContentBlock", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException FailedToCreateContentBlock(object arg0)
        {
            // arg0 names the content block. A null block name yields empty quotes in the text
            // rather than an ArgumentNullException, because only the template, not the argument,
            // must be non-null.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.FailedToCreateContentBlock, arg0))
            {
                ExceptionCode = "Plugins-Marigold-E57E2698",
                ResourceKey = "FailedToCreateContentBlock",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("FailedToCreateContentBlock", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Failed to create dynamic block content for dynamic asset &apos;{0}&apos;.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-2C0D7A67", "2C0D7A67", "Plugins", "Marigold", "FailedToCreateDynamicBlockContentForDynamicAsset", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException FailedToCreateDynamicBlockContentForDynamicAsset(object arg0)
        {
            // arg0 names the dynamic asset whose block content could not be built. It is inserted
            // through the current culture's formatting, like every argument in this class.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.FailedToCreateDynamicBlockContentForDynamicAsset, arg0))
            {
                ExceptionCode = "Plugins-Marigold-2C0D7A67",
                ResourceKey = "FailedToCreateDynamicBlockContentForDynamicAsset",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("FailedToCreateDynamicBlockContentForDynamicAsset", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Failed to create dynamic content block &apos;{0}&apos;.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-6DE057B1", "6DE057B1", "Plugins", "Marigold", "FailedToCreateDynamicContentBlock", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException FailedToCreateDynamicContentBlock(object arg0)
        {
            // The same shape as FailedToCreateContentBlock above, but with its own key and code,
            // so callers can tell dynamic and static block failures apart by ExceptionCode.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.FailedToCreateDynamicContentBlock, arg0))
            {
                ExceptionCode = "Plugins-Marigold-6DE057B1",
                ResourceKey = "FailedToCreateDynamicContentBlock",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("FailedToCreateDynamicContentBlock", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Failed to create dynamic content block &apos;{0}&apos;, &apos;{1}&apos; database entity could not be found.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-5D91E0D2", "5D91E0D2", "Plugins", "Marigold", "FailedToCreateDynamicContentBlock0DatabaseEntityCouldNotBeFound", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException FailedToCreateDynamicContentBlock0DatabaseEntityCouldNotBeFound(object arg0, object arg1)
        {
            // This is the only factory taking two arguments: arg0 fills {0} and arg1 fills {1} by
            // position, so swapping them at the call site swaps the names in the text. With arg0 =
            // "Header" and arg1 = "Products", a template matching the summary reads: Failed to
            // create dynamic content block 'Header', 'Products' database entity could not be
            // found.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.FailedToCreateDynamicContentBlock0DatabaseEntityCouldNotBeFound, arg0, arg1))
            {
                ExceptionCode = "Plugins-Marigold-5D91E0D2",
                ResourceKey = "FailedToCreateDynamicContentBlock0DatabaseEntityCouldNotBeFound",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // Both arguments are passed to the invariant format too. A template that uses only
                // {0} ignores arg1 without error, since string.Format accepts unused arguments.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("FailedToCreateDynamicContentBlock0DatabaseEntityCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Failed to create filter.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-1BA30D08", "1BA30D08", "Plugins", "Marigold", "FailedToCreateFilter", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException FailedToCreateFilter()
        {
            // This pairs with FailedToCreateFilterWithArgs below: it covers the same situation but
            // names no filter and uses its own key and code.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.FailedToCreateFilter)
            {
                ExceptionCode = "Plugins-Marigold-1BA30D08",
                ResourceKey = "FailedToCreateFilter",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("FailedToCreateFilter", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Failed to create Filter &apos;{0}&apos;.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-5CE9F465", "5CE9F465", "Plugins", "Marigold", "FailedToCreateFilterWithArgs", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException FailedToCreateFilterWithArgs(object arg0)
        {
            // arg0 is the filter name inserted into the quoted placeholder. The key is
            // FailedToCreateFilterWithArgs, not FailedToCreateFilter, so both lookups go to the
            // entry with the placeholder.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.FailedToCreateFilterWithArgs, arg0))
            {
                ExceptionCode = "Plugins-Marigold-5CE9F465",
                ResourceKey = "FailedToCreateFilterWithArgs",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("FailedToCreateFilterWithArgs", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Failed to load mail merge external provider root folder.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-74363C5B", "74363C5B", "Plugins", "Marigold", "FailedToLoadMailMergeExternalProviderRootFolder", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException FailedToLoadMailMergeExternalProviderRootFolder()
        {
            // This is the argument-free variant of the root-folder failure. The WithError0 factory
            // below carries the error text instead.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.FailedToLoadMailMergeExternalProviderRootFolder)
            {
                ExceptionCode = "Plugins-Marigold-74363C5B",
                ResourceKey = "FailedToLoadMailMergeExternalProviderRootFolder",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("FailedToLoadMailMergeExternalProviderRootFolder", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Failed to load mail merge external provider root folder, with error &apos;{0}&apos;.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-F0A6E895", "F0A6E895", "Plugins", "Marigold", "FailedToLoadMailMergeExternalProviderRootFolderWithError0", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException FailedToLoadMailMergeExternalProviderRootFolderWithError0(object arg0)
        {
            // arg0 is described by the summary as an error. An Exception passed here is turned
            // into text by string.Format and is not kept as InnerException, because this factory
            // uses the message-only constructor.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.FailedToLoadMailMergeExternalProviderRootFolderWithError0, arg0))
            {
                ExceptionCode = "Plugins-Marigold-F0A6E895",
                ResourceKey = "FailedToLoadMailMergeExternalProviderRootFolderWithError0",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("FailedToLoadMailMergeExternalProviderRootFolderWithError0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Failed to send campaign.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-74742A32", "74742A32", "Plugins", "Marigold", "FailedToSendCampaign", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException FailedToSendCampaign()
        {
            // A fixed message. Because no inner exception is attached, the reason the send failed
            // is not carried by this object.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.FailedToSendCampaign)
            {
                ExceptionCode = "Plugins-Marigold-74742A32",
                ResourceKey = "FailedToSendCampaign",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("FailedToSendCampaign", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Failed to upload image asset.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-7B6D295C", "7B6D295C", "Plugins", "Marigold", "FailedToUploadImageAsset", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException FailedToUploadImageAsset()
        {
            // This builds the fixed upload-failure message with its own code suffix. Nothing about
            // the image or the upload response is included.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.FailedToUploadImageAsset)
            {
                ExceptionCode = "Plugins-Marigold-7B6D295C",
                ResourceKey = "FailedToUploadImageAsset",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("FailedToUploadImageAsset", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Field name &apos;{0}&apos; not found.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-ED2C7F96", "ED2C7F96", "Plugins", "Marigold", "FieldNameNotFound", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException FieldNameNotFound(object arg0)
        {
            // arg0 is the field name that could not be matched. It appears inside quotes if the
            // template follows the summary, so an empty name shows as two adjacent quotes.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.FieldNameNotFound, arg0))
            {
                ExceptionCode = "Plugins-Marigold-ED2C7F96",
                ResourceKey = "FieldNameNotFound",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // The invariant message gets the same field name, so searching logs for the name
                // finds the exception whatever the UI culture.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("FieldNameNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Maximum duration for file import reached.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-105B0DAA", "105B0DAA", "Plugins", "Marigold", "MaximumDurationForFileImportReached", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException MaximumDurationForFileImportReached()
        {
            // Neither the duration limit nor the elapsed time is included. The text is the
            // resource entry as stored.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.MaximumDurationForFileImportReached)
            {
                ExceptionCode = "Plugins-Marigold-105B0DAA",
                ResourceKey = "MaximumDurationForFileImportReached",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("MaximumDurationForFileImportReached", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// No email body has been generated.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-11C82024", "11C82024", "Plugins", "Marigold", "NoEmailBodyHasBeenGenerated", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException NoEmailBodyHasBeenGenerated()
        {
            // The factory builds a fixed text, and its code suffix is set in the initializer in
            // place of the generic one.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.NoEmailBodyHasBeenGenerated)
            {
                ExceptionCode = "Plugins-Marigold-11C82024",
                ResourceKey = "NoEmailBodyHasBeenGenerated",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("NoEmailBodyHasBeenGenerated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// No lookup table has been selected.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-45EE3CF0", "45EE3CF0", "Plugins", "Marigold", "NoLookupTableHasBeenSelected", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException NoLookupTableHasBeenSelected()
        {
            // There are no arguments and no inner exception. The message is taken from
            // NoLookupTableHasBeenSelected in both cultures.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.NoLookupTableHasBeenSelected)
            {
                ExceptionCode = "Plugins-Marigold-45EE3CF0",
                ResourceKey = "NoLookupTableHasBeenSelected",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("NoLookupTableHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// No records were imported successfully.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-445B0BEF", "445B0BEF", "Plugins", "Marigold", "NoRecordsWereImportedSuccessfully", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException NoRecordsWereImportedSuccessfully()
        {
            // A fixed message. Counts of attempted or failed records are not part of this
            // exception.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.NoRecordsWereImportedSuccessfully)
            {
                ExceptionCode = "Plugins-Marigold-445B0BEF",
                ResourceKey = "NoRecordsWereImportedSuccessfully",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("NoRecordsWereImportedSuccessfully", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// No triggered campaigns have been generated.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-A51364CE", "A51364CE", "Plugins", "Marigold", "NoTriggeredCampaignsHaveBeenGenerated", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException NoTriggeredCampaignsHaveBeenGenerated()
        {
            // The same pattern as the other no-argument factories: localized text first, then code
            // and key, then an optional invariant copy.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.NoTriggeredCampaignsHaveBeenGenerated)
            {
                ExceptionCode = "Plugins-Marigold-A51364CE",
                ResourceKey = "NoTriggeredCampaignsHaveBeenGenerated",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("NoTriggeredCampaignsHaveBeenGenerated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Property map info not found.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-40DDF7EC", "40DDF7EC", "Plugins", "Marigold", "PropertyMapInfoNotFound", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException PropertyMapInfoNotFound()
        {
            // This is a fixed message for a missing property map entry. Which property was looked
            // up is not recorded.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.PropertyMapInfoNotFound)
            {
                ExceptionCode = "Plugins-Marigold-40DDF7EC",
                ResourceKey = "PropertyMapInfoNotFound",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("PropertyMapInfoNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// SFTP FTP error failed to download file.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-9539064D", "9539064D", "Plugins", "Marigold", "SFTPFTPErrorFailedToDownloadFile", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException SFTPFTPErrorFailedToDownloadFile(Exception exception)
        {
            // The caught SFTP or FTP failure goes to the two-argument constructor, so it survives
            // as InnerException. The fixed message does not say which file failed.
            var pelneRexException = new MarigoldPelneRexException(PelneRexExceptions.Marigold.SFTPFTPErrorFailedToDownloadFile, exception)
            {
                ExceptionCode = "Plugins-Marigold-9539064D",
                ResourceKey = "SFTPFTPErrorFailedToDownloadFile",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // The invariant text is the fixed download-failure entry. Details of the failure
                // remain in InnerException, not in either message.
                pelneRexException.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("SFTPFTPErrorFailedToDownloadFile", System.Globalization.CultureInfo.InvariantCulture);
            }

            return pelneRexException.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// SFTP FTP error failed to list files.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-A513885A", "A513885A", "Plugins", "Marigold", "SFTPFTPErrorFailedToListFiles", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException SFTPFTPErrorFailedToListFiles(Exception exception)
        {
            // Like the download factory above, it keeps the listing failure as InnerException
            // under a fixed message and its own code.
            var pelneRexException = new MarigoldPelneRexException(PelneRexExceptions.Marigold.SFTPFTPErrorFailedToListFiles, exception)
            {
                ExceptionCode = "Plugins-Marigold-A513885A",
                ResourceKey = "SFTPFTPErrorFailedToListFiles",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("SFTPFTPErrorFailedToListFiles", System.Globalization.CultureInfo.InvariantCulture);
            }

            return pelneRexException.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// SMS campaign message body is required.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-F5238A7F", "F5238A7F", "Plugins", "Marigold", "SMSCampaignMessageBodyIsRequired", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException SMSCampaignMessageBodyIsRequired()
        {
            // The SMS counterpart of the email body check. It has its own key and code but the
            // same construction steps.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.SMSCampaignMessageBodyIsRequired)
            {
                ExceptionCode = "Plugins-Marigold-F5238A7F",
                ResourceKey = "SMSCampaignMessageBodyIsRequired",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("SMSCampaignMessageBodyIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Statistics for campaign &apos;{0}&apos; not found.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-C8F75803", "C8F75803", "Plugins", "Marigold", "StatisticsForCampaignNotFound", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException StatisticsForCampaignNotFound(object arg0)
        {
            // arg0 identifies the campaign whose statistics are missing, which is what separates
            // this factory from CampaignStatDoesNotExists.
            var exception = new MarigoldPelneRexException(string.Format(PelneRexExceptions.Marigold.StatisticsForCampaignNotFound, arg0))
            {
                ExceptionCode = "Plugins-Marigold-C8F75803",
                ResourceKey = "StatisticsForCampaignNotFound",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                // The invariant copy is formatted with the same campaign value, keeping both texts
                // about the same campaign.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Marigold.ResourceManager.GetString("StatisticsForCampaignNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Unable to save mail merge content. Content not configured.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-B0D49D50", "B0D49D50", "Plugins", "Marigold", "UnableToSaveMailMergeContentNotConfigured", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException UnableToSaveMailMergeContentNotConfigured()
        {
            // This pairs with UnableToSaveMailMergeContentNotFound below. The two share a summary
            // prefix but have separate keys and codes for the not-configured and not-found cases.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.UnableToSaveMailMergeContentNotConfigured)
            {
                ExceptionCode = "Plugins-Marigold-B0D49D50",
                ResourceKey = "UnableToSaveMailMergeContentNotConfigured",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("UnableToSaveMailMergeContentNotConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldPelneRexException>();
        }

        /// <summary>
        /// Unable to save mail merge content. Content not found.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-E0395258", "E0395258", "Plugins", "Marigold", "UnableToSaveMailMergeContentNotFound", "MarigoldPelneRexException")]
        public static MarigoldPelneRexException UnableToSaveMailMergeContentNotFound()
        {
            // This is the not-found half of the mail merge pair. It is fixed text with no argument
            // naming the content.
            var exception = new MarigoldPelneRexException(PelneRexExceptions.Marigold.UnableToSaveMailMergeContentNotFound)
            {
                ExceptionCode = "Plugins-Marigold-E0395258",
                ResourceKey = "UnableToSaveMailMergeContentNotFound",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.Marigold.ResourceManager.GetString("UnableToSaveMailMergeContentNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Like every factory here, it returns the result of AddMetadata rather than the local
            // variable, so callers receive whatever that call gives back.
            return exception.AddMetadata<MarigoldPelneRexException>();
        }
    }
}
