/*
 * Defines an exception type and a set of static factories that build it, mostly from localized
 * resource texts. The resource-based factories read a text from PelneRexExceptions.MailChimp, fill
 * in arguments with string.Format where the method takes them, and create the exception through a
 * constructor; an object initializer then replaces the default code, key, file and group. When the
 * resource culture is not the invariant UI culture, a second copy of the text is read from the
 * ResourceManager with CultureInfo.InvariantCulture and kept in InvariantMessage. Every factory
 * returns the result of AddMetadata, and each ExceptionDisplay attribute repeats its factory's
 * code, short code, group, file and method name.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Carries four descriptive values set on the PelneRexException base: ResourceFileName,
    /// ResourceGroupName, ResourceKey and ExceptionCode. The constructors set them to generic
    /// dynamic-message defaults. The named factories below replace ResourceKey and ExceptionCode
    /// with per-message values, while file and group stay "MailChimp" and "Plugins" in every one of
    /// them.
    /// </summary>
    public class MailChimpPelneRexException : PelneRexException
    {  
        /// <summary>
        /// The parameterless form passes no message to the base type, so this class supplies only
        /// the four descriptive values and leaves the text to PelneRexException.
        /// </summary>
        public MailChimpPelneRexException()
		{
			// The same four assignments appear in all three constructors, so an exception built by
			// any of them starts with the same code, key, file and group. A change to these
			// defaults has to be made in each constructor separately.
			ResourceFileName = "MailChimp";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-MailChimp-0000000";
		}

		/// <summary>
		/// Used by the one-argument WithMessage and by every named factory that does not wrap a
		/// caught exception. The base constructor receives the text first, this body then writes
		/// the defaults, and a caller's object initializer runs after the body, which is why the
		/// factories' initializer values win.
		/// </summary>
		public MailChimpPelneRexException(string message) : base(message)
		{
			ResourceFileName = "MailChimp";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-MailChimp-0000000";
		}

		/// <summary>
		/// Keeps the given exception as InnerException through the base constructor. The factories
		/// that take a System.Exception parameter go through this overload, so their own message
		/// text carries no details of the cause.
		/// </summary>
		public MailChimpPelneRexException(string message, Exception inner) : base(message, inner)
		{
			ResourceFileName = "MailChimp";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-MailChimp-0000000";
		}
        /// <summary>
        /// The first two attribute arguments repeat the ExceptionCode written by the constructor
        /// and its part after "Plugins-MailChimp-"; the remaining ones name group, file, method and
        /// class. Nothing in this class derives the attribute from the method body, so both must be
        /// edited together.
        /// </summary>
        [ExceptionDisplay("Plugins-MailChimp-0000000", "0000000", "Plugins", "MailChimp", "WithMessage", "MailChimpPelneRexException")]
        public static MailChimpPelneRexException WithMessage(string message)
        {
            // The text is used exactly as passed, with no resource lookup, so ResourceKey stays
            // "DynamicMessage", the code stays the zero default, and this method sets no
            // InvariantMessage. AddMetadata is the last step, after all fields are in place.
            return new MailChimpPelneRexException(message).AddMetadata();
        }

        public static MailChimpPelneRexException WithMessage(string message, Exception exception)
        {
	        // The inner exception goes through the two-argument constructor, so the same defaults
	        // apply as in the overload above; the result still passes through AddMetadata like
	        // every other factory here.
	        return new MailChimpPelneRexException(message, exception).AddMetadata();
        }




														/// <summary>
														/// The resource-based factories share one sequence:
														/// read the localized text, construct, overwrite code
														/// and key in an object initializer, optionally store
														/// the invariant text, then return what AddMetadata
														/// gives back. Here the text has no placeholders, so
														/// string.Format is not involved.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-A15215E0", "A15215E0", "Plugins", "MailChimp", "AtLeastOneCampaignEmailMessageBodyIsRequired", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException AtLeastOneCampaignEmailMessageBodyIsRequired()
														{
															// The typed property resolves against
															// `PelneRexExceptions.MailChimp.Culture`, so the
															// resulting text follows whatever culture is set
															// there.
															var message = PelneRexExceptions.MailChimp.AtLeastOneCampaignEmailMessageBodyIsRequired;
                                                            // The initializer runs after the constructor body,
                                                            // so its ExceptionCode and ResourceKey replace
                                                            // "Plugins-MailChimp-0000000" and "DynamicMessage".
                                                            // ResourceFileName and ResourceGroupName are written
                                                            // again with the values the constructor already set,
                                                            // which keeps each factory self-contained.
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-A15215E0",
																ResourceKey = "AtLeastOneCampaignEmailMessageBodyIsRequired",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The invariant copy is stored only when the check
															// reports that the resource culture differs from the
															// invariant UI culture; otherwise this method leaves
															// InvariantMessage untouched and Message holds the
															// only text it produced.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																// GetString with CultureInfo.InvariantCulture reads
																// the neutral resources for the given key. The key
																// string here must match both the ResourceKey set
																// above and the typed property read for Message; if
																// the key were absent, GetString would return null
																// and InvariantMessage would be null.
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("AtLeastOneCampaignEmailMessageBodyIsRequired", System.Globalization.CultureInfo.InvariantCulture);
															}

															// AddMetadata is called last so it sees the final
															// code, key, file, group and invariant text rather
															// than the constructor defaults.
															return exception.AddMetadata();
														}

														/// <summary>
														/// The attribute's code and the initializer's
														/// ExceptionCode below carry the same literal; a new
														/// code has to be written in both places.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-90090095", "90090095", "Plugins", "MailChimp", "AtLeastOneDataFieldOfEmailTypeMustBeConfigured", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException AtLeastOneDataFieldOfEmailTypeMustBeConfigured()
														{
															// The text takes no arguments, so the localized
															// property value is used as the message unchanged.
															var message = PelneRexExceptions.MailChimp.AtLeastOneDataFieldOfEmailTypeMustBeConfigured;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-90090095",
																ResourceKey = "AtLeastOneDataFieldOfEmailTypeMustBeConfigured",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// Same culture check as in the factory above; for an
															// invariant UI culture, Message already holds the
															// invariant wording and no second lookup is made.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("AtLeastOneDataFieldOfEmailTypeMustBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
															}

															// Callers receive the value AddMetadata returns,
															// typed as MailChimpPelneRexException.
															return exception.AddMetadata();
														}

														/// <summary>
														/// This factory takes one argument that is inserted
														/// into both the localized and the invariant text.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-4412202F", "4412202F", "Plugins", "MailChimp", "AttemptedToAccessAPathThatIsNotOnTheDiskFormat", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException AttemptedToAccessAPathThatIsNotOnTheDiskFormat(object arg0)
														{
															// string.Format puts arg0 into the {0} slot of the
															// localized template; with a template reading "X {0}
															// Y" and arg0 "data", the message becomes "X data
															// Y". A null arg0 is written as an empty string, and
															// a template containing {1} or higher would throw
															// FormatException because only one argument is
															// supplied.
															var message = string.Format(PelneRexExceptions.MailChimp.AttemptedToAccessAPathThatIsNotOnTheDiskFormat, arg0);
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-4412202F",
																ResourceKey = "AttemptedToAccessAPathThatIsNotOnTheDiskFormat",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																// The invariant text is formatted with the same
																// arg0, so both messages carry the same value and
																// differ only in wording. If GetString returned null
																// for this key, string.Format would throw
																// ArgumentNullException before AddMetadata is
																// reached.
																exception.InvariantMessage = string.Format(PelneRexExceptions.MailChimp.ResourceManager.GetString("AttemptedToAccessAPathThatIsNotOnTheDiskFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// An argument-free factory; its attribute code and
														/// initializer code must stay identical.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-A6CBB0B", "A6CBB0B", "Plugins", "MailChimp", "AudienceFilterNotFound", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException AudienceFilterNotFound()
														{
															var message = PelneRexExceptions.MailChimp.AudienceFilterNotFound;
                                                            // The plain one-argument constructor is used, so no
                                                            // inner exception is attached.
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-A6CBB0B",
																ResourceKey = "AudienceFilterNotFound",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The lookup key below is the same literal as
															// ResourceKey; renaming the resource entry means
															// changing the property name and both literals.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("AudienceFilterNotFound", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory following the shared
														/// sequence described above.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-F602E873", "F602E873", "Plugins", "MailChimp", "BatchImportResultNotFound", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException BatchImportResultNotFound()
														{
															// The typed property is read once, and its value
															// becomes Message through the base constructor.
															var message = PelneRexExceptions.MailChimp.BatchImportResultNotFound;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-F602E873",
																ResourceKey = "BatchImportResultNotFound",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// Only non-invariant cultures trigger the extra
															// resource lookup, so an invariant setup costs one
															// read.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("BatchImportResultNotFound", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// The method name and ResourceKey repeat the
														/// resource entry's name exactly as written, and the
														/// lookup below uses the same spelling.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-E3F8F033", "E3F8F033", "Plugins", "MailChimp", "CampaignIdDoesNotExists", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException CampaignIdDoesNotExists()
														{
															var message = PelneRexExceptions.MailChimp.CampaignIdDoesNotExists;
                                                            // Code and key set here overwrite the constructor's
                                                            // zero code and "DynamicMessage" key.
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-E3F8F033",
																ResourceKey = "CampaignIdDoesNotExists",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// When the check reports an invariant UI culture,
															// the exception leaves here without InvariantMessage
															// being assigned by this method.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("CampaignIdDoesNotExists", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory with its own code in the
														/// attribute and the initializer.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-CC8FCB7", "CC8FCB7", "Plugins", "MailChimp", "CampaignListNotFound", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException CampaignListNotFound()
														{
															// No formatting step; the localized text is passed
															// on as read.
															var message = PelneRexExceptions.MailChimp.CampaignListNotFound;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-CC8FCB7",
																ResourceKey = "CampaignListNotFound",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The invariant copy, when made, uses the same key
															// string as ResourceKey below the constructor call.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("CampaignListNotFound", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory; shape identical to the ones
														/// above, differing only in code and key.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-D1F2072D", "D1F2072D", "Plugins", "MailChimp", "CampaignNotFound", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException CampaignNotFound()
														{
															var message = PelneRexExceptions.MailChimp.CampaignNotFound;
                                                            // ResourceFileName "MailChimp" and ResourceGroupName
                                                            // "Plugins" match what the constructor already
                                                            // wrote, so only code and key actually change.
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-D1F2072D",
																ResourceKey = "CampaignNotFound",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// Invariant text is read only for a non-invariant
															// resource culture, as in every factory of this
															// class.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("CampaignNotFound", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory whose method name, attribute
														/// and key all use the same spelling.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-78ED9E34", "78ED9E34", "Plugins", "MailChimp", "CampaignStatDoesNotExists", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException CampaignStatDoesNotExists()
														{
															// The message comes from the typed resource property
															// of the same name.
															var message = PelneRexExceptions.MailChimp.CampaignStatDoesNotExists;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-78ED9E34",
																ResourceKey = "CampaignStatDoesNotExists",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The culture check and invariant lookup mirror the
															// factories above; the key literal is the only thing
															// that differs.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("CampaignStatDoesNotExists", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory; attribute code and
														/// initializer code are written as separate literals.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-57800351", "57800351", "Plugins", "MailChimp", "ChannelExecutionMergeFieldIsMissing", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException ChannelExecutionMergeFieldIsMissing()
														{
															// The localized value is taken as is; no arguments
															// are involved.
															var message = PelneRexExceptions.MailChimp.ChannelExecutionMergeFieldIsMissing;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-57800351",
																ResourceKey = "ChannelExecutionMergeFieldIsMissing",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// Invariant text for this key is added only when the
															// current resource culture is not the invariant UI
															// culture.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("ChannelExecutionMergeFieldIsMissing", System.Globalization.CultureInfo.InvariantCulture);
															}

															// AddMetadata runs after InvariantMessage may have
															// been set, so both outcomes of the check reach it.
															return exception.AddMetadata();
														}

														/// <summary>
														/// This factory takes the caught failure as a
														/// parameter named `exception`, which is why the
														/// local variable is named `ex`. The resource
														/// text itself takes no arguments; details of the
														/// cause are available only through `InnerException`.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-50810974", "50810974", "Plugins", "MailChimp", "CouldNotEstablishSFTPFTPConnection", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException CouldNotEstablishSFTPFTPConnection(System.Exception exception)
														{
															// Because the resource text takes no arguments, the
															// message is the same for every caught exception
															// passed in.
															var message = PelneRexExceptions.MailChimp.CouldNotEstablishSFTPFTPConnection;
                                                            // The two-argument constructor stores the parameter
                                                            // as InnerException before the initializer
                                                            // overwrites code and key.
                                                            var ex = new MailChimpPelneRexException(message, exception)
															{
																ExceptionCode = "Plugins-MailChimp-50810974",
																ResourceKey = "CouldNotEstablishSFTPFTPConnection",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The invariant copy likewise holds no details of
															// the cause, since it is the same argument-free text
															// in the neutral resources.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																ex.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("CouldNotEstablishSFTPFTPConnection", System.Globalization.CultureInfo.InvariantCulture);
															}

															// The wrapped cause stays attached through
															// AddMetadata, which runs on the local variable ex.
															return ex.AddMetadata();
														}

														/// <summary>
														/// One-argument factory; the argument fills a
														/// placeholder in both message variants.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-12C578B2", "12C578B2", "Plugins", "MailChimp", "DataFieldIsMissing", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException DataFieldIsMissing(object arg0)
														{
															// For a template with a {0} slot and arg0 "Email",
															// "Email" appears in place of {0}; a null arg0
															// becomes an empty string.
															var message = string.Format(PelneRexExceptions.MailChimp.DataFieldIsMissing, arg0);
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-12C578B2",
																ResourceKey = "DataFieldIsMissing",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																// The same arg0 is formatted into the neutral
																// template so Message and InvariantMessage name the
																// same value.
																exception.InvariantMessage = string.Format(PelneRexExceptions.MailChimp.ResourceManager.GetString("DataFieldIsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// One-argument factory whose method name, attribute
														/// and key share the same long literal.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-DEF8F73", "DEF8F73", "Plugins", "MailChimp", "DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString(object arg0)
														{
															// arg0 is inserted into the localized template; a
															// template with a slot above {0} would throw
															// FormatException here.
															var message = string.Format(PelneRexExceptions.MailChimp.DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString, arg0);
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-DEF8F73",
																ResourceKey = "DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																// The neutral template is formatted with the same
																// argument, keeping both texts consistent.
																exception.InvariantMessage = string.Format(PelneRexExceptions.MailChimp.ResourceManager.GetString("DynamicAssetAttributesRequiresAtLeastReserveDataFieldSOfTypeString", System.Globalization.CultureInfo.InvariantCulture), arg0);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory following the shared
														/// sequence.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-438B1C3B", "438B1C3B", "Plugins", "MailChimp", "EmailContentWithTableAssetsIsNotSupported", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException EmailContentWithTableAssetsIsNotSupported()
														{
															// The localized text is used without formatting.
															var message = PelneRexExceptions.MailChimp.EmailContentWithTableAssetsIsNotSupported;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-438B1C3B",
																ResourceKey = "EmailContentWithTableAssetsIsNotSupported",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// Only a non-invariant resource culture leads to the
															// second lookup below.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("EmailContentWithTableAssetsIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory; its code appears in the
														/// attribute and the initializer.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-CB2CB9F1", "CB2CB9F1", "Plugins", "MailChimp", "EmailOrPhoneDataFieldIsMissing", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException EmailOrPhoneDataFieldIsMissing()
														{
															var message = PelneRexExceptions.MailChimp.EmailOrPhoneDataFieldIsMissing;
                                                            // The initializer replaces the constructor's default
                                                            // code and key with this factory's values.
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-CB2CB9F1",
																ResourceKey = "EmailOrPhoneDataFieldIsMissing",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// For an invariant UI culture no InvariantMessage is
															// set by this method.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("EmailOrPhoneDataFieldIsMissing", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory with the standard sequence.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-6E36A1BB", "6E36A1BB", "Plugins", "MailChimp", "EmailSubjectIsRequired", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException EmailSubjectIsRequired()
														{
															// The property value becomes Message unchanged.
															var message = PelneRexExceptions.MailChimp.EmailSubjectIsRequired;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-6E36A1BB",
																ResourceKey = "EmailSubjectIsRequired",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The invariant lookup uses the same key literal as
															// ResourceKey.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("EmailSubjectIsRequired", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory; code and key are the only
														/// values that differ from its neighbours.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-32BED36", "32BED36", "Plugins", "MailChimp", "EmailTemplateImageNotFound", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException EmailTemplateImageNotFound()
														{
															var message = PelneRexExceptions.MailChimp.EmailTemplateImageNotFound;
                                                            // File and group are written again here with the
                                                            // same values the constructor set.
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-32BED36",
																ResourceKey = "EmailTemplateImageNotFound",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The check and lookup follow the same rule as every
															// factory in this class.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("EmailTemplateImageNotFound", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														[ExceptionDisplay("Plugins-MailChimp-AEF0D0E6", "AEF0D0E6", "Plugins", "MailChimp", "ErrorUploadingContacts", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException ErrorUploadingContacts(System.Exception exception)
														{
															// The text takes no arguments, so the cause is
															// reachable only through the inner exception passed
															// on below.
															var message = PelneRexExceptions.MailChimp.ErrorUploadingContacts;
                                                            // The caught exception goes to the two-argument
                                                            // constructor, so InnerException is set before the
                                                            // initializer runs.
                                                            var ex = new MailChimpPelneRexException(message, exception)
															{
																ExceptionCode = "Plugins-MailChimp-AEF0D0E6",
																ResourceKey = "ErrorUploadingContacts",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The invariant copy holds the same argument-free
															// text read from the neutral resources.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																ex.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("ErrorUploadingContacts", System.Globalization.CultureInfo.InvariantCulture);
															}

															// AddMetadata is called on the local variable ex,
															// which keeps the inner exception attached.
															return ex.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory; attribute and initializer
														/// carry the same code literal.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-35304F4D", "35304F4D", "Plugins", "MailChimp", "ExportFileNotFound", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException ExportFileNotFound()
														{
															// No placeholder filling; the localized text is used
															// as read.
															var message = PelneRexExceptions.MailChimp.ExportFileNotFound;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-35304F4D",
																ResourceKey = "ExportFileNotFound",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The invariant text is fetched only when the
															// resource culture is not the invariant UI culture.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("ExportFileNotFound", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory in the shared shape.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-9E034770", "9E034770", "Plugins", "MailChimp", "FailedToCreateCampaign", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException FailedToCreateCampaign()
														{
															var message = PelneRexExceptions.MailChimp.FailedToCreateCampaign;
                                                            // Code and key set here replace the constructor
                                                            // defaults.
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-9E034770",
																ResourceKey = "FailedToCreateCampaign",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// Same culture condition as the other factories.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("FailedToCreateCampaign", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory whose key differs from the
														/// one above only by its suffix, so the two literals
														/// must not be confused when edited.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-9B680DAB", "9B680DAB", "Plugins", "MailChimp", "FailedToCreateCampaignContent", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException FailedToCreateCampaignContent()
														{
															// The localized text is taken without formatting.
															var message = PelneRexExceptions.MailChimp.FailedToCreateCampaignContent;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-9B680DAB",
																ResourceKey = "FailedToCreateCampaignContent",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The lookup key must stay identical to ResourceKey
															// in the initializer.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("FailedToCreateCampaignContent", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory; unlike
														/// ErrorUploadingContacts it takes no caught
														/// exception, so nothing is attached as
														/// InnerException.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-EFC8143A", "EFC8143A", "Plugins", "MailChimp", "FailedToUploadContacts", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException FailedToUploadContacts()
														{
															var message = PelneRexExceptions.MailChimp.FailedToUploadContacts;
                                                            // The one-argument constructor is used, leaving
                                                            // InnerException unset.
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-EFC8143A",
																ResourceKey = "FailedToUploadContacts",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// Invariant text is added only for a non-invariant
															// resource culture.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("FailedToUploadContacts", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory in the shared shape.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-7B6D295C", "7B6D295C", "Plugins", "MailChimp", "FailedToUploadImageAsset", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException FailedToUploadImageAsset()
														{
															// The message is the typed property's value as read.
															var message = PelneRexExceptions.MailChimp.FailedToUploadImageAsset;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-7B6D295C",
																ResourceKey = "FailedToUploadImageAsset",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The culture check and invariant lookup mirror the
															// other factories.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("FailedToUploadImageAsset", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// One-argument factory; the value fills the
														/// placeholder in both message variants.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-EB49CEC9", "EB49CEC9", "Plugins", "MailChimp", "FieldNameFormatNotFound", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException FieldNameFormatNotFound(object arg0)
														{
															// With a template holding {0} and arg0 "Phone",
															// "Phone" replaces the slot; a null arg0 yields an
															// empty string at that spot.
															var message = string.Format(PelneRexExceptions.MailChimp.FieldNameFormatNotFound, arg0);
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-EB49CEC9",
																ResourceKey = "FieldNameFormatNotFound",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																// The neutral template is formatted with the same
																// arg0.
																exception.InvariantMessage = string.Format(PelneRexExceptions.MailChimp.ResourceManager.GetString("FieldNameFormatNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory; its attribute and
														/// initializer share one code literal.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-EBA8EF2", "EBA8EF2", "Plugins", "MailChimp", "ImageStreamIsNull", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException ImageStreamIsNull()
														{
															var message = PelneRexExceptions.MailChimp.ImageStreamIsNull;
                                                            // No inner exception is attached because the
                                                            // one-argument constructor is used.
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-EBA8EF2",
																ResourceKey = "ImageStreamIsNull",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// Only a non-invariant resource culture triggers the
															// lookup below.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("ImageStreamIsNull", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory in the shared shape.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-1EBB3ABF", "1EBB3ABF", "Plugins", "MailChimp", "InvalidMailChimpCredentials", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException InvalidMailChimpCredentials()
														{
															// The message text is read once from the typed
															// resource property.
															var message = PelneRexExceptions.MailChimp.InvalidMailChimpCredentials;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-1EBB3ABF",
																ResourceKey = "InvalidMailChimpCredentials",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The invariant copy uses the same key literal as
															// ResourceKey.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("InvalidMailChimpCredentials", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// One-argument factory; the argument appears in both
														/// texts.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-3358852D", "3358852D", "Plugins", "MailChimp", "InvalidUniformResourceIdentifierURIIsDetectedFormat", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException InvalidUniformResourceIdentifierURIIsDetectedFormat(object arg0)
														{
															// arg0 fills {0} in the localized template; any slot
															// above {0} in the template would throw
															// FormatException since only one value is given.
															var message = string.Format(PelneRexExceptions.MailChimp.InvalidUniformResourceIdentifierURIIsDetectedFormat, arg0);
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-3358852D",
																ResourceKey = "InvalidUniformResourceIdentifierURIIsDetectedFormat",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																// The neutral template receives the same arg0, so
																// both messages show the same value.
																exception.InvariantMessage = string.Format(PelneRexExceptions.MailChimp.ResourceManager.GetString("InvalidUniformResourceIdentifierURIIsDetectedFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// One-argument factory with its own code and key
														/// literals.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-C38E8FF0", "C38E8FF0", "Plugins", "MailChimp", "ListFormatWasNotCreatedSuccessfully", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException ListFormatWasNotCreatedSuccessfully(object arg0)
														{
															// For a template containing {0} and arg0 "Contacts",
															// the message reads the template with "Contacts" in
															// the slot.
															var message = string.Format(PelneRexExceptions.MailChimp.ListFormatWasNotCreatedSuccessfully, arg0);
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-C38E8FF0",
																ResourceKey = "ListFormatWasNotCreatedSuccessfully",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																// The invariant message is formatted from the
																// neutral template with the same argument.
																exception.InvariantMessage = string.Format(PelneRexExceptions.MailChimp.ResourceManager.GetString("ListFormatWasNotCreatedSuccessfully", System.Globalization.CultureInfo.InvariantCulture), arg0);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory in the shared shape.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-3AB3AC78", "3AB3AC78", "Plugins", "MailChimp", "ListMergeFieldsCouldNotBeRetrieved", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException ListMergeFieldsCouldNotBeRetrieved()
														{
															// The localized text takes no arguments.
															var message = PelneRexExceptions.MailChimp.ListMergeFieldsCouldNotBeRetrieved;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-3AB3AC78",
																ResourceKey = "ListMergeFieldsCouldNotBeRetrieved",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The second lookup happens only when the resource
															// culture is not the invariant UI culture.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("ListMergeFieldsCouldNotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory; its code literal appears
														/// twice and must match.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-11C82024", "11C82024", "Plugins", "MailChimp", "NoEmailBodyHasBeenGenerated", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException NoEmailBodyHasBeenGenerated()
														{
															// The message is used as read from the resource
															// property.
															var message = PelneRexExceptions.MailChimp.NoEmailBodyHasBeenGenerated;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-11C82024",
																ResourceKey = "NoEmailBodyHasBeenGenerated",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// Same culture rule as every factory here.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("NoEmailBodyHasBeenGenerated", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory following the shared
														/// sequence.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-445B0BEF", "445B0BEF", "Plugins", "MailChimp", "NoRecordsWereImportedSuccessfully", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException NoRecordsWereImportedSuccessfully()
														{
															var message = PelneRexExceptions.MailChimp.NoRecordsWereImportedSuccessfully;
                                                            // The initializer replaces the default code and
                                                            // "DynamicMessage" key.
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-445B0BEF",
																ResourceKey = "NoRecordsWereImportedSuccessfully",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The invariant lookup key matches ResourceKey
															// above.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("NoRecordsWereImportedSuccessfully", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory in the shared shape.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-A51364CE", "A51364CE", "Plugins", "MailChimp", "NoTriggeredCampaignsHaveBeenGenerated", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException NoTriggeredCampaignsHaveBeenGenerated()
														{
															// No formatting is applied to the localized text.
															var message = PelneRexExceptions.MailChimp.NoTriggeredCampaignsHaveBeenGenerated;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-A51364CE",
																ResourceKey = "NoTriggeredCampaignsHaveBeenGenerated",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// Only a non-invariant resource culture leads to
															// InvariantMessage being set.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("NoTriggeredCampaignsHaveBeenGenerated", System.Globalization.CultureInfo.InvariantCulture);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// The only factory here that takes two arguments;
														/// both fill slots in the two message variants.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-8338E904", "8338E904", "Plugins", "MailChimp", "SegmentationForChannelExecutionReturnsNoSubscribersWithFormat", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException SegmentationForChannelExecutionReturnsNoSubscribersWithFormat(object arg0, object arg1)
														{
															// arg0 fills {0} and arg1 fills {1}; with arg0 "A"
															// and arg1 "B", a template "{0} … {1}" becomes "A …
															// B". Null arguments become empty strings, and a
															// slot numbered {2} or higher would throw
															// FormatException.
															var message = string.Format(PelneRexExceptions.MailChimp.SegmentationForChannelExecutionReturnsNoSubscribersWithFormat, arg0, arg1);
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-8338E904",
																ResourceKey = "SegmentationForChannelExecutionReturnsNoSubscribersWithFormat",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																// The neutral template receives the same two
																// arguments in the same order, so swapping them here
																// would swap them in InvariantMessage only.
																exception.InvariantMessage = string.Format(PelneRexExceptions.MailChimp.ResourceManager.GetString("SegmentationForChannelExecutionReturnsNoSubscribersWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// One-argument factory; the value appears in both
														/// message variants.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-240F9F88", "240F9F88", "Plugins", "MailChimp", "SegmentationNotFoundWithFormat", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException SegmentationNotFoundWithFormat(object arg0)
														{
															// arg0 fills the {0} slot of the localized template;
															// a null arg0 becomes an empty string.
															var message = string.Format(PelneRexExceptions.MailChimp.SegmentationNotFoundWithFormat, arg0);
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-240F9F88",
																ResourceKey = "SegmentationNotFoundWithFormat",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																// The same arg0 is formatted into the neutral
																// template.
																exception.InvariantMessage = string.Format(PelneRexExceptions.MailChimp.ResourceManager.GetString("SegmentationNotFoundWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// One-argument factory with its own code and key
														/// literals.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-B767E56C", "B767E56C", "Plugins", "MailChimp", "SegmentationWasNotCreatedSuccessfullyWithFormat", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException SegmentationWasNotCreatedSuccessfullyWithFormat(object arg0)
														{
															// arg0 is inserted into the localized template; only
															// one argument is supplied, so the template may use
															// {0} alone.
															var message = string.Format(PelneRexExceptions.MailChimp.SegmentationWasNotCreatedSuccessfullyWithFormat, arg0);
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-B767E56C",
																ResourceKey = "SegmentationWasNotCreatedSuccessfullyWithFormat",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																// The invariant text uses the same argument so both
																// texts name the same value.
																exception.InvariantMessage = string.Format(PelneRexExceptions.MailChimp.ResourceManager.GetString("SegmentationWasNotCreatedSuccessfullyWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
															}

															return exception.AddMetadata();
														}

														[ExceptionDisplay("Plugins-MailChimp-9539064D", "9539064D", "Plugins", "MailChimp", "SFTPFTPErrorFailedToDownloadFile", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException SFTPFTPErrorFailedToDownloadFile(System.Exception exception)
														{
															// The text takes no arguments; details of the
															// download failure stay in the inner exception.
															var message = PelneRexExceptions.MailChimp.SFTPFTPErrorFailedToDownloadFile;
                                                            // The two-argument constructor keeps the caught
                                                            // exception as InnerException before the initializer
                                                            // sets code and key.
                                                            var ex = new MailChimpPelneRexException(message, exception)
															{
																ExceptionCode = "Plugins-MailChimp-9539064D",
																ResourceKey = "SFTPFTPErrorFailedToDownloadFile",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// The invariant copy is the same argument-free text
															// from the neutral resources.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																ex.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("SFTPFTPErrorFailedToDownloadFile", System.Globalization.CultureInfo.InvariantCulture);
															}

															// AddMetadata runs on ex, which still carries the
															// inner exception.
															return ex.AddMetadata();
														}

														/// <summary>
														/// One-argument factory; the value fills {0} in both
														/// texts.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-C8F75803", "C8F75803", "Plugins", "MailChimp", "StatisticsForCampaignNotFound", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException StatisticsForCampaignNotFound(object arg0)
														{
															// With a template holding {0} and arg0 set to 12345,
															// the number is formatted into the slot; a null arg0
															// becomes an empty string.
															var message = string.Format(PelneRexExceptions.MailChimp.StatisticsForCampaignNotFound, arg0);
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-C8F75803",
																ResourceKey = "StatisticsForCampaignNotFound",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																// The neutral template is formatted with the same
																// arg0.
																exception.InvariantMessage = string.Format(PelneRexExceptions.MailChimp.ResourceManager.GetString("StatisticsForCampaignNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
															}

															return exception.AddMetadata();
														}

														/// <summary>
														/// Argument-free factory, last in this class,
														/// following the shared sequence.
														/// </summary>
														[ExceptionDisplay("Plugins-MailChimp-9D1F6B7", "9D1F6B7", "Plugins", "MailChimp", "ThereAreNoAvailableContactsExecutionWillBeCancelled", "MailChimpPelneRexException")]
														public static MailChimpPelneRexException ThereAreNoAvailableContactsExecutionWillBeCancelled()
														{
															// The localized text is used as read.
															var message = PelneRexExceptions.MailChimp.ThereAreNoAvailableContactsExecutionWillBeCancelled;
                                                            var exception = new MailChimpPelneRexException(message)
															{
																ExceptionCode = "Plugins-MailChimp-9D1F6B7",
																ResourceKey = "ThereAreNoAvailableContactsExecutionWillBeCancelled",
																ResourceFileName = "MailChimp",
																ResourceGroupName = "Plugins"
															};

															// As in every factory here, the invariant copy is
															// made only when the resource culture is not the
															// invariant UI culture.
															if (!PelneRexExceptions.MailChimp.Culture.IsInvariantUICulture())
															{
																exception.InvariantMessage = PelneRexExceptions.MailChimp.ResourceManager.GetString("ThereAreNoAvailableContactsExecutionWillBeCancelled", System.Globalization.CultureInfo.InvariantCulture);
															}

															// The returned value is what AddMetadata produces
															// after all fields are set.
															return exception.AddMetadata();
														}


    }
}
