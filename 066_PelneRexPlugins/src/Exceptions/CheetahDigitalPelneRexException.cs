/*
 * Defines the exception type the CheetahDigital plugin raises, plus one static factory for each
 * known error. A factory reads its message text from the PelneRexExceptions.CheetahDigital
 * resource class and formats any arguments into it. It then builds an instance whose
 * ExceptionCode, ResourceKey, ResourceFileName and ResourceGroupName name that resource entry.
 * When the resource class's Culture is not invariant, a second copy of the text is fetched with
 * CultureInfo.InvariantCulture and stored in InvariantMessage. Every factory ends by calling
 * AddMetadata and returns its result, so a caller can throw it in one expression. The constructors
 * on their own set only a generic code and the DynamicMessage key.
 */
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using System;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Derives from PelneRexException, which owns the ExceptionCode, ResourceKey, ResourceFileName,
    /// ResourceGroupName and InvariantMessage members assigned throughout. Those members must stay
    /// settable from this class, because both the constructors and the factories' object
    /// initializers write them.
    /// </summary>
    public class CheetahDigitalPelneRexException : PelneRexException
    {
        /// <summary>
        /// Parameterless form: no message reaches the base, and the members fall back to the
        /// generic identity below. None of the factories in this class call this overload.
        /// </summary>
        public CheetahDigitalPelneRexException()
        {
            // All three constructors make these same four assignments. Any instance therefore
            // starts with file CheetahDigital, group Plugins and key DynamicMessage before a
            // factory's initializer changes anything.
            ResourceFileName = "CheetahDigital";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            // The code is the group, the file and a suffix joined by hyphens. The named factories
            // replace the 0000000 suffix with their own, as in Plugins-CheetahDigital-49497A61.
            ExceptionCode = "Plugins-CheetahDigital-0000000";
        }

        /// <summary>
        /// Passes the caller's text to the base as the exception message. Every factory calls this
        /// or the next overload only after the resource text is fully formatted, so message arrives
        /// complete.
        /// </summary>
        public CheetahDigitalPelneRexException(string message) : base(message)
        {
            ResourceFileName = "CheetahDigital";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-CheetahDigital-0000000";
        }

        /// <summary>
        /// Chains inner as InnerException, so the original failure and its stack trace stay
        /// reachable. WithMessage(String, Exception) and the three factories that take an Exception
        /// go through this overload.
        /// </summary>
        public CheetahDigitalPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "CheetahDigital";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-CheetahDigital-0000000";
        }

        /// <summary>
        /// Entry point for free-form text. Unlike the named factories, it neither sets
        /// InvariantMessage nor changes ResourceKey, so the instance keeps DynamicMessage and code
        /// Plugins-CheetahDigital-0000000. That code matches the attribute's first argument, while
        /// the attribute's fifth argument names the method rather than the key.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-0000000", "0000000", "Plugins", "CheetahDigital", "WithMessage", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException WithMessage(String message)
        {
            // The caller's text is used as is; nothing is looked up in the resource class, so no
            // invariant copy of it exists to store.
            return new CheetahDigitalPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the one-argument form but wraps exception as the inner exception. It carries no
        /// ExceptionDisplay attribute of its own, and the code stays the generic 0000000 one set by
        /// the constructor.
        /// </summary>
        public static CheetahDigitalPelneRexException WithMessage(String message, Exception exception)
        {
            return new CheetahDigitalPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute repeats the full code, its short suffix, the group, the file, the resource
        /// key and the class name. Here 49497A61 appended to Plugins-CheetahDigital- gives the
        /// ExceptionCode set below, and the key equals the method name. Changing one of these
        /// strings without its twin in the body makes the attribute and the instance disagree.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-49497A61", "49497A61", "Plugins", "CheetahDigital", "AnInvalidUniformResourceIdentifierURIIsDetected", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException AnInvalidUniformResourceIdentifierURIIsDetected(object arg0)
        {
            // string.Format puts arg0 at the template's {0}; a null arg0 is written as an empty
            // string. A template that used {1} or a higher index would throw FormatException,
            // because only one argument is passed.
            string message = string.Format(PelneRexExceptions.CheetahDigital.AnInvalidUniformResourceIdentifierURIIsDetected, arg0);
            // The constructor runs first and sets the generic identity; the object initializer
            // then overwrites ExceptionCode and ResourceKey with this entry's values.
            // ResourceFileName and ResourceGroupName are reassigned to the same values the
            // constructor already gave them.
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-49497A61",
                ResourceKey = "AnInvalidUniformResourceIdentifierURIIsDetected",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            // The invariant copy is fetched only when IsInvariantUICulture reports that the
            // resource class's Culture is not the invariant UI culture. Otherwise InvariantMessage
            // is not assigned by this factory.
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture makes ResourceManager return the neutral
                // resource text. If GetString returned null, string.Format would throw
                // ArgumentNullException here and the factory would not return. No format provider
                // is given, so arg0 is still formatted with the current culture: a double 1234.5
                // under a comma-decimal culture appears as 1234,5 in the invariant text as well.
                exception.InvariantMessage = string.Format(PelneRexExceptions.CheetahDigital.ResourceManager.GetString("AnInvalidUniformResourceIdentifierURIIsDetected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The value AddMetadata returns, typed as this class, is what the caller receives in
            // place of the bare instance.
            return exception.AddMetadata();
        }

        /// <summary>
        /// Factories without arguments skip string.Format. The resource text is used as is, so any
        /// braces in it reach Message unchanged instead of being treated as placeholders.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-D6A7AFF8", "D6A7AFF8", "Plugins", "CheetahDigital", "AtLeastOneCampaingnEmailMessageBodyIsRequired", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException AtLeastOneCampaingnEmailMessageBodyIsRequired()
        {
            string message = PelneRexExceptions.CheetahDigital.AtLeastOneCampaingnEmailMessageBodyIsRequired;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-D6A7AFF8",
                ResourceKey = "AtLeastOneCampaingnEmailMessageBodyIsRequired",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                // With no formatting step, the invariant text is stored directly. If GetString
                // returns null, InvariantMessage simply becomes null, whereas the formatting
                // factories would throw at that point.
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("AtLeastOneCampaingnEmailMessageBodyIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code suffix 90090095, key AtLeastOneDataFieldOfEmailTypeMustBeConfigured. The
        /// argument-taking factory that follows has a separate key and code, so the two messages
        /// are translated and reported independently.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-90090095", "90090095", "Plugins", "CheetahDigital", "AtLeastOneDataFieldOfEmailTypeMustBeConfigured", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException AtLeastOneDataFieldOfEmailTypeMustBeConfigured()
        {
            string message = PelneRexExceptions.CheetahDigital.AtLeastOneDataFieldOfEmailTypeMustBeConfigured;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-90090095",
                ResourceKey = "AtLeastOneDataFieldOfEmailTypeMustBeConfigured",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("AtLeastOneDataFieldOfEmailTypeMustBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Takes arg0 for its template's {0} placeholder. The invariant branch formats the same
        /// arg0, so both texts name the same value.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-C59DB199", "C59DB199", "Plugins", "CheetahDigital", "AtLeastOneDataFieldOfTypeMustBeConfigured", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException AtLeastOneDataFieldOfTypeMustBeConfigured(object arg0)
        {
            string message = string.Format(PelneRexExceptions.CheetahDigital.AtLeastOneDataFieldOfTypeMustBeConfigured, arg0);
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-C59DB199",
                ResourceKey = "AtLeastOneDataFieldOfTypeMustBeConfigured",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.CheetahDigital.ResourceManager.GetString("AtLeastOneDataFieldOfTypeMustBeConfigured", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// arg0 is typed object, so any value can be passed. string.Format renders it through
        /// IFormattable when the value implements it and through ToString otherwise, in both the
        /// localized and the invariant text.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-998197D4", "998197D4", "Plugins", "CheetahDigital", "AttemptedToAccessAPathThatIsNotOnTheDisk", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException AttemptedToAccessAPathThatIsNotOnTheDisk(object arg0)
        {
            string message = string.Format(PelneRexExceptions.CheetahDigital.AttemptedToAccessAPathThatIsNotOnTheDisk, arg0);
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-998197D4",
                ResourceKey = "AttemptedToAccessAPathThatIsNotOnTheDisk",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.CheetahDigital.ResourceManager.GetString("AttemptedToAccessAPathThatIsNotOnTheDisk", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The short code A6CBB0B has seven characters rather than eight. It is still appended
        /// exactly as written, giving Plugins-CheetahDigital-A6CBB0B, so the attribute and the
        /// initializer must carry the identical string.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-A6CBB0B", "A6CBB0B", "Plugins", "CheetahDigital", "AudienceFilterNotFound", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException AudienceFilterNotFound()
        {
            string message = PelneRexExceptions.CheetahDigital.AudienceFilterNotFound;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-A6CBB0B",
                ResourceKey = "AudienceFilterNotFound",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("AudienceFilterNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Like every factory here, this returns the instance rather than throwing it; raising it
        /// is up to the caller.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-F602E873", "F602E873", "Plugins", "CheetahDigital", "BatchImportResultNotFound", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException BatchImportResultNotFound()
        {
            string message = PelneRexExceptions.CheetahDigital.BatchImportResultNotFound;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-F602E873",
                ResourceKey = "BatchImportResultNotFound",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("BatchImportResultNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Takes no argument, so the message text is fixed. StatisticsForCampaignNotFound at the
        /// end of the class is the related factory that formats a value into its text.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-D1F2072D", "D1F2072D", "Plugins", "CheetahDigital", "CampaignNotFound", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException CampaignNotFound()
        {
            string message = PelneRexExceptions.CheetahDigital.CampaignNotFound;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-D1F2072D",
                ResourceKey = "CampaignNotFound",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("CampaignNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The key CampaignStatDoesNotExists appears as a property name and as a string literal.
        /// Renaming the resource entry breaks the property read at compile time, but the GetString
        /// literal would then silently yield null.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-78ED9E34", "78ED9E34", "Plugins", "CheetahDigital", "CampaignStatDoesNotExists", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException CampaignStatDoesNotExists()
        {
            string message = PelneRexExceptions.CheetahDigital.CampaignStatDoesNotExists;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-78ED9E34",
                ResourceKey = "CampaignStatDoesNotExists",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("CampaignStatDoesNotExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The caller's exception is passed as the inner exception. The local is named
        /// ex to avoid clashing with that parameter.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-50810974", "50810974", "Plugins", "CheetahDigital", "CouldNotEstablishSFTPFTPConnection", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException CouldNotEstablishSFTPFTPConnection(Exception exception)
        {
            // The message comes only from the resource text; exception.Message is not copied into
            // it. The caller's failure is reachable through InnerException alone.
            string message = PelneRexExceptions.CheetahDigital.CouldNotEstablishSFTPFTPConnection;
            // ex receives both the resource text and the inner exception in one constructor call,
            // and the initializer then sets this entry's code and key.
            var ex = new CheetahDigitalPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahDigital-50810974",
                ResourceKey = "CouldNotEstablishSFTPFTPConnection",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                // Only the message gets an invariant copy. The inner exception is attached once,
                // whichever culture the resource class uses.
                ex.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("CouldNotEstablishSFTPFTPConnection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Unlike the neighbouring SFTP/FTP factories, this one takes no inner exception, so the
        /// instance it returns has no InnerException.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-61F611D2", "61F611D2", "Plugins", "CheetahDigital", "CouldNotResolveSelectedFtpLocaltion", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException CouldNotResolveSelectedFtpLocaltion()
        {
            string message = PelneRexExceptions.CheetahDigital.CouldNotResolveSelectedFtpLocaltion;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-61F611D2",
                ResourceKey = "CouldNotResolveSelectedFtpLocaltion",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("CouldNotResolveSelectedFtpLocaltion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// DataField0IsMissing and DataFieldIsMissing are separate entries with codes 17FE31FE and
        /// 12C578B2. Choosing one over the other changes the reported code and the resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-17FE31FE", "17FE31FE", "Plugins", "CheetahDigital", "DataField0IsMissing", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException DataField0IsMissing(object arg0)
        {
            string message = string.Format(PelneRexExceptions.CheetahDigital.DataField0IsMissing, arg0);
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-17FE31FE",
                ResourceKey = "DataField0IsMissing",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.CheetahDigital.ResourceManager.GetString("DataField0IsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Same signature as DataField0IsMissing, so the compiler cannot catch a call to one meant
        /// for the other. Only the key, the code and the template differ.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-12C578B2", "12C578B2", "Plugins", "CheetahDigital", "DataFieldIsMissing", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException DataFieldIsMissing(object arg0)
        {
            string message = string.Format(PelneRexExceptions.CheetahDigital.DataFieldIsMissing, arg0);
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-12C578B2",
                ResourceKey = "DataFieldIsMissing",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.CheetahDigital.ResourceManager.GetString("DataFieldIsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The long key appears in the attribute, in ResourceKey and in the GetString call. All
        /// three must match character for character, or the invariant lookup and the recorded key
        /// drift apart.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-DEF8F73", "DEF8F73", "Plugins", "CheetahDigital", "DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString(object arg0)
        {
            string message = string.Format(PelneRexExceptions.CheetahDigital.DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString, arg0);
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-DEF8F73",
                ResourceKey = "DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.CheetahDigital.ResourceManager.GetString("DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Fixed-text entry with code Plugins-CheetahDigital-3D916528; no value is formatted into
        /// either the localized or the invariant message.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-3D916528", "3D916528", "Plugins", "CheetahDigital", "DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent()
        {
            string message = PelneRexExceptions.CheetahDigital.DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-3D916528",
                ResourceKey = "DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless entry with suffix CB2CB9F1; the message text alone carries the meaning,
        /// since no field name is passed in.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-CB2CB9F1", "CB2CB9F1", "Plugins", "CheetahDigital", "EmailOrPhoneDataFieldIsMissing", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException EmailOrPhoneDataFieldIsMissing()
        {
            string message = PelneRexExceptions.CheetahDigital.EmailOrPhoneDataFieldIsMissing;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-CB2CB9F1",
                ResourceKey = "EmailOrPhoneDataFieldIsMissing",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("EmailOrPhoneDataFieldIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Fixed-text entry; both texts are read as stored, so the localized and invariant messages
        /// differ only by translation.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-6E36A1BB", "6E36A1BB", "Plugins", "CheetahDigital", "EmailSubjectIsRequired", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException EmailSubjectIsRequired()
        {
            string message = PelneRexExceptions.CheetahDigital.EmailSubjectIsRequired;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-6E36A1BB",
                ResourceKey = "EmailSubjectIsRequired",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("EmailSubjectIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Another seven-character suffix, 32BED36, appended unchanged to give
        /// Plugins-CheetahDigital-32BED36.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-32BED36", "32BED36", "Plugins", "CheetahDigital", "EmailTemplateImageNotFound", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException EmailTemplateImageNotFound()
        {
            string message = PelneRexExceptions.CheetahDigital.EmailTemplateImageNotFound;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-32BED36",
                ResourceKey = "EmailTemplateImageNotFound",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("EmailTemplateImageNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Fixed text with no arguments; nothing about the missing file is formatted into either
        /// message.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-35304F4D", "35304F4D", "Plugins", "CheetahDigital", "ExportFileNotFound", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException ExportFileNotFound()
        {
            string message = PelneRexExceptions.CheetahDigital.ExportFileNotFound;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-35304F4D",
                ResourceKey = "ExportFileNotFound",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("ExportFileNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// One argument fills {0} in the FailedToCreateContentBlock template. The two dynamic-block
        /// factories that follow have the same shape but their own codes, 2C0D7A67 and 6DE057B1.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-E57E2698", "E57E2698", "Plugins", "CheetahDigital", "FailedToCreateContentBlock", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException FailedToCreateContentBlock(object arg0)
        {
            string message = string.Format(PelneRexExceptions.CheetahDigital.FailedToCreateContentBlock, arg0);
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-E57E2698",
                ResourceKey = "FailedToCreateContentBlock",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.CheetahDigital.ResourceManager.GetString("FailedToCreateContentBlock", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// arg0 fills {0}. The invariant copy formats arg0 under the current culture, just as the
        /// localized message does.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-2C0D7A67", "2C0D7A67", "Plugins", "CheetahDigital", "FailedToCreateDynamicBlockContentForDynamicAsset", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException FailedToCreateDynamicBlockContentForDynamicAsset(object arg0)
        {
            string message = string.Format(PelneRexExceptions.CheetahDigital.FailedToCreateDynamicBlockContentForDynamicAsset, arg0);
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-2C0D7A67",
                ResourceKey = "FailedToCreateDynamicBlockContentForDynamicAsset",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.CheetahDigital.ResourceManager.GetString("FailedToCreateDynamicBlockContentForDynamicAsset", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Same single-argument shape as FailedToCreateContentBlock, with code suffix 6DE057B1 and
        /// its own resource entry.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-6DE057B1", "6DE057B1", "Plugins", "CheetahDigital", "FailedToCreateDynamicContentBlock", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException FailedToCreateDynamicContentBlock(object arg0)
        {
            string message = string.Format(PelneRexExceptions.CheetahDigital.FailedToCreateDynamicContentBlock, arg0);
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-6DE057B1",
                ResourceKey = "FailedToCreateDynamicContentBlock",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.CheetahDigital.ResourceManager.GetString("FailedToCreateDynamicContentBlock", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// arg0 fills {0} and arg1 fills {1}. Both are passed again in the same order to the
        /// invariant template, so a swap at the call site swaps them in both texts. For example,
        /// with arg0 "A" and arg1 7, a template holding {0} and {1} shows A and 7 at those spots.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-5D91E0D2", "5D91E0D2", "Plugins", "CheetahDigital", "FailedToCreateDynamicContentBlock0DatabaseEntityCouldNotBeFound", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException FailedToCreateDynamicContentBlock0DatabaseEntityCouldNotBeFound(object arg0, object arg1)
        {
            // With two arguments, a template that referenced {2} or higher would throw
            // FormatException before any instance is created.
            string message = string.Format(PelneRexExceptions.CheetahDigital.FailedToCreateDynamicContentBlock0DatabaseEntityCouldNotBeFound, arg0, arg1);
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-5D91E0D2",
                ResourceKey = "FailedToCreateDynamicContentBlock0DatabaseEntityCouldNotBeFound",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.CheetahDigital.ResourceManager.GetString("FailedToCreateDynamicContentBlock0DatabaseEntityCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// FailedToCreateFilter has fixed text and code 1BA30D08. FailedToCreateFilterWithArgs
        /// below takes one argument and reports 5CE9F465, so the two are told apart by code.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-1BA30D08", "1BA30D08", "Plugins", "CheetahDigital", "FailedToCreateFilter", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException FailedToCreateFilter()
        {
            string message = PelneRexExceptions.CheetahDigital.FailedToCreateFilter;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-1BA30D08",
                ResourceKey = "FailedToCreateFilter",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("FailedToCreateFilter", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The single argument is formatted into both texts; a null arg0 leaves the {0} spot empty
        /// rather than failing.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-5CE9F465", "5CE9F465", "Plugins", "CheetahDigital", "FailedToCreateFilterWithArgs", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException FailedToCreateFilterWithArgs(object arg0)
        {
            string message = string.Format(PelneRexExceptions.CheetahDigital.FailedToCreateFilterWithArgs, arg0);
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-5CE9F465",
                ResourceKey = "FailedToCreateFilterWithArgs",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.CheetahDigital.ResourceManager.GetString("FailedToCreateFilterWithArgs", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Fixed-text entry with suffix 7B6D295C; no asset detail is formatted into the message.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-7B6D295C", "7B6D295C", "Plugins", "CheetahDigital", "FailedToUploadImageAsset", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException FailedToUploadImageAsset()
        {
            string message = PelneRexExceptions.CheetahDigital.FailedToUploadImageAsset;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-7B6D295C",
                ResourceKey = "FailedToUploadImageAsset",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("FailedToUploadImageAsset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// arg0 is placed at {0} in the FieldNameNotFound template, and the same value is placed in
        /// the invariant copy.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-ED2C7F96", "ED2C7F96", "Plugins", "CheetahDigital", "FieldNameNotFound", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException FieldNameNotFound(object arg0)
        {
            string message = string.Format(PelneRexExceptions.CheetahDigital.FieldNameNotFound, arg0);
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-ED2C7F96",
                ResourceKey = "FieldNameNotFound",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.CheetahDigital.ResourceManager.GetString("FieldNameNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Takes no value, so neither message contains the limit or the elapsed time; the text is
        /// read as stored.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-105B0DAA", "105B0DAA", "Plugins", "CheetahDigital", "MaximumDurationForFileImportReached", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException MaximumDurationForFileImportReached()
        {
            string message = PelneRexExceptions.CheetahDigital.MaximumDurationForFileImportReached;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-105B0DAA",
                ResourceKey = "MaximumDurationForFileImportReached",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("MaximumDurationForFileImportReached", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Fixed text, suffix 11C82024. If the invariant lookup yields null, InvariantMessage is
        /// left null and the instance is still returned.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-11C82024", "11C82024", "Plugins", "CheetahDigital", "NoEmailBodyHasBeenGenerated", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException NoEmailBodyHasBeenGenerated()
        {
            string message = PelneRexExceptions.CheetahDigital.NoEmailBodyHasBeenGenerated;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-11C82024",
                ResourceKey = "NoEmailBodyHasBeenGenerated",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("NoEmailBodyHasBeenGenerated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory with code Plugins-CheetahDigital-45EE3CF0 and key
        /// NoLookupTableHasBeenSelected.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-45EE3CF0", "45EE3CF0", "Plugins", "CheetahDigital", "NoLookupTableHasBeenSelected", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException NoLookupTableHasBeenSelected()
        {
            string message = PelneRexExceptions.CheetahDigital.NoLookupTableHasBeenSelected;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-45EE3CF0",
                ResourceKey = "NoLookupTableHasBeenSelected",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("NoLookupTableHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Fixed text; no record counts are formatted into either message.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-445B0BEF", "445B0BEF", "Plugins", "CheetahDigital", "NoRecordsWereImportedSuccessfully", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException NoRecordsWereImportedSuccessfully()
        {
            string message = PelneRexExceptions.CheetahDigital.NoRecordsWereImportedSuccessfully;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-445B0BEF",
                ResourceKey = "NoRecordsWereImportedSuccessfully",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("NoRecordsWereImportedSuccessfully", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless entry with suffix A51364CE, built the same way as the other fixed-text
        /// factories.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-A51364CE", "A51364CE", "Plugins", "CheetahDigital", "NoTriggeredCampaignsHaveBeenGenerated", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException NoTriggeredCampaignsHaveBeenGenerated()
        {
            string message = PelneRexExceptions.CheetahDigital.NoTriggeredCampaignsHaveBeenGenerated;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-A51364CE",
                ResourceKey = "NoTriggeredCampaignsHaveBeenGenerated",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("NoTriggeredCampaignsHaveBeenGenerated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Wraps the caller's exception as InnerException. The resource text alone forms Message,
        /// so details of the download failure are found only in the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-9539064D", "9539064D", "Plugins", "CheetahDigital", "SFTPFTPErrorFailedToDownloadFile", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException SFTPFTPErrorFailedToDownloadFile(Exception exception)
        {
            string message = PelneRexExceptions.CheetahDigital.SFTPFTPErrorFailedToDownloadFile;
            var ex = new CheetahDigitalPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahDigital-9539064D",
                ResourceKey = "SFTPFTPErrorFailedToDownloadFile",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("SFTPFTPErrorFailedToDownloadFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same wrapping shape as the download factory, with its own code A513885A; the parameter
        /// is named exception, so the new instance is held in ex.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-A513885A", "A513885A", "Plugins", "CheetahDigital", "SFTPFTPErrorFailedToListFiles", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException SFTPFTPErrorFailedToListFiles(Exception exception)
        {
            string message = PelneRexExceptions.CheetahDigital.SFTPFTPErrorFailedToListFiles;
            var ex = new CheetahDigitalPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahDigital-A513885A",
                ResourceKey = "SFTPFTPErrorFailedToListFiles",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("SFTPFTPErrorFailedToListFiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Fixed-text entry with suffix F5238A7F.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-F5238A7F", "F5238A7F", "Plugins", "CheetahDigital", "SMSCampaignMessageBodyIsRequired", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException SMSCampaignMessageBodyIsRequired()
        {
            string message = PelneRexExceptions.CheetahDigital.SMSCampaignMessageBodyIsRequired;
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-F5238A7F",
                ResourceKey = "SMSCampaignMessageBodyIsRequired",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.CheetahDigital.ResourceManager.GetString("SMSCampaignMessageBodyIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// arg0 fills {0} in both the localized and the invariant StatisticsForCampaignNotFound
        /// text; a null arg0 leaves that spot empty.
        /// </summary>
        [ExceptionDisplay("Plugins-CheetahDigital-C8F75803", "C8F75803", "Plugins", "CheetahDigital", "StatisticsForCampaignNotFound", "CheetahDigitalPelneRexException")]
        public static CheetahDigitalPelneRexException StatisticsForCampaignNotFound(object arg0)
        {
            string message = string.Format(PelneRexExceptions.CheetahDigital.StatisticsForCampaignNotFound, arg0);
            var exception = new CheetahDigitalPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahDigital-C8F75803",
                ResourceKey = "StatisticsForCampaignNotFound",
                ResourceFileName = "CheetahDigital",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.CheetahDigital.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.CheetahDigital.ResourceManager.GetString("StatisticsForCampaignNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
    }
}
