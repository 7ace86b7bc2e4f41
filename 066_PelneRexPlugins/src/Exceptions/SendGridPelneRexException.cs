/*
 * Creates the exceptions raised by the SendGrid plugin, each carrying a localized message plus a
 * stable code and the resource coordinates used to look that message up again. The constructors
 * stamp default coordinates (file "SendGrid", group "Plugins", key "DynamicMessage") and a default
 * code. Each static factory reads its template from the generated PelneRexExceptions.SendGrid
 * resource class, formats it with any arguments, and builds the instance with that text and any
 * inner exception. An object initializer then overrides the code and key. When the resource
 * culture is not invariant, the factory also stores the invariant-culture text, then passes the
 * instance through AddMetadata and returns it without throwing.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// Each factory in this class follows one fixed sequence. It reads the translated text, formats it,
/// calls a constructor, overrides the code and resource key in the initializer, optionally sets
/// InvariantMessage, and ends with AddMetadata. The message must be ready before construction
/// because it is handed to the base constructor, which stores it for Message. New factories should
/// copy this order and keep the ExceptionDisplay attribute values in step with the initializer
/// values.
/// </summary>
public class SendGridPelneRexException : PelneRexException
{
	/// <summary>
	/// Parameterless form. It leaves the message to the base class default and only assigns the
	/// shared SendGrid coordinates and the default code, so the instance points at the generic
	/// "DynamicMessage" resource entry.
	/// </summary>
	public SendGridPelneRexException()
	{
		base.ResourceFileName = "SendGrid";
		base.ResourceGroupName = "Plugins";
		// "DynamicMessage" is the key used when the text is supplied by the caller instead of
		// looked up. Every named factory below replaces it with its own key.
		base.ResourceKey = "DynamicMessage";
		// This default code has the same "Plugins-SendGrid-" prefix as the per-factory codes, so a
		// caller can still tell which plugin raised an untyped message.
		base.ExceptionCode = "Plugins-SendGrid-0000000";
	}

	/// <summary>
	/// Takes caller-supplied text for Message and sets the same defaults as the parameterless form.
	/// The factories build on this constructor and then overwrite code and key through their object
	/// initializers, which run after the constructor body.
	/// </summary>
	public SendGridPelneRexException(string message) : base(message)
	{
		base.ResourceFileName = "SendGrid";
		base.ResourceGroupName = "Plugins";
		base.ResourceKey = "DynamicMessage";
		// These assignments run before any object initializer at the call site, so a factory's
		// initializer values win over them.
		base.ExceptionCode = "Plugins-SendGrid-0000000";		
	}

	/// <summary>
	/// Same defaults as the other constructors, but also records inner as InnerException so the
	/// original failure and its stack trace travel with this one. The factories that accept an
	/// Exception route through here.
	/// </summary>
	public SendGridPelneRexException(string message, Exception inner) : base(message, inner)
	{
		base.ResourceFileName = "SendGrid";
		base.ResourceGroupName = "Plugins";
		base.ResourceKey = "DynamicMessage";
		base.ExceptionCode = "Plugins-SendGrid-0000000";
	}

	/// <summary>
	/// Wraps arbitrary text while keeping the "DynamicMessage" key and default code set by the
	/// constructor, since no initializer overrides them. The attribute's first argument matches
	/// that default code and its fifth matches this method's name. Nothing is looked up in
	/// resources, so the text is used exactly as given and InvariantMessage is never assigned here.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-0000000", "0000000", "Plugins", "SendGrid", "WithMessage", "SendGridPelneRexException")]
	public static SendGridPelneRexException WithMessage(string message)
	{
		return new SendGridPelneRexException(message)
			.AddMetadata<SendGridPelneRexException>();
	}

	/// <summary>
	/// Same as the one-argument WithMessage, except the given exception becomes InnerException.
	/// This overload carries no ExceptionDisplay attribute, so anything that enumerates those
	/// attributes sees only the other overload.
	/// </summary>
	public static SendGridPelneRexException WithMessage(string message, Exception exception)
	{
		return new SendGridPelneRexException(message, exception)
			.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Formatted factory with one argument. The attribute's arguments mirror the initializer: first
	/// the full code, then the code suffix, then ResourceGroupName, ResourceFileName, the method
	/// name, which equals ResourceKey, and finally the class name. Changing one side without the
	/// other leaves the two out of step.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-5B4F11A3", "5B4F11A3", "Plugins", "SendGrid", "AlreadyExistsInFileHeaders", "SendGridPelneRexException")]
	public static SendGridPelneRexException AlreadyExistsInFileHeaders(object arg0)
	{
		// Reads the localized template through the generated resource property and fully qualifies
		// it with global:: so a nested PelneRex or Globalization name cannot capture the lookup.
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.AlreadyExistsInFileHeaders;
		// String.Format puts arg0 at {0}; a null arg0 renders as empty text. For a template such
		// as "Header {0} exists" and arg0 "Email", the message becomes "Header Email exists". A
		// stray literal brace in the template makes String.Format throw a FormatException.
		var message = string
			.Format(translated, arg0)
			;
		// The initializer runs after the constructor body, replacing "DynamicMessage" and the
		// default code with this factory's key and code. File and group are reassigned to the
		// values the constructor already set.
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-5B4F11A3",
			ResourceKey = "AlreadyExistsInFileHeaders",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		// The invariant copy is built only when the resource class's culture is reported as
		// non-invariant. Otherwise InvariantMessage is left as the base class leaves it.
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			// The same key is looked up again with InvariantCulture and formatted with the same
			// arg0, so both texts describe the same values. If GetString returns null for a
			// missing key, String.Format throws ArgumentNullException here.
			exception.InvariantMessage = string
				.Format(Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("AlreadyExistsInFileHeaders", System.Globalization.CultureInfo.InvariantCulture), arg0)
				;
		}
		// AddMetadata is applied last, after every property is set, so it operates on the fully
		// configured instance. Its generic result is returned to the caller, who decides whether
		// to throw it.
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// One-argument formatted factory. arg0 fills the {0} placeholder in both the localized text
	/// and the invariant copy; a null arg0 prints as empty text in both.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-2C6682F1", "2C6682F1", "Plugins", "SendGrid", "AnInvalidUniformResourceIdentifierDetected", "SendGridPelneRexException")]
	public static SendGridPelneRexException AnInvalidUniformResourceIdentifierDetected(object arg0)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.AnInvalidUniformResourceIdentifierDetected;
		var message = string
			.Format(translated, arg0)
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-2C6682F1",
			ResourceKey = "AnInvalidUniformResourceIdentifierDetected",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = string
				.Format(Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("AnInvalidUniformResourceIdentifierDetected", System.Globalization.CultureInfo.InvariantCulture), arg0)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Factory with no arguments. The resource text is used verbatim with no String.Format pass, so
	/// braces in this template stay literal and need no doubling.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-CAA61AEE", "CAA61AEE", "Plugins", "SendGrid", "APIKeyNotFound", "SendGridPelneRexException")]
	public static SendGridPelneRexException APIKeyNotFound()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.APIKeyNotFound;
		// The text is taken unchanged. Message here is exactly the localized resource string for
		// the current lookup.
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-CAA61AEE",
			ResourceKey = "APIKeyNotFound",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			// GetString is used directly without formatting, so a missing invariant entry leaves
			// InvariantMessage null instead of throwing.
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("APIKeyNotFound", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Formatted factory. arg0 is the single substitution value, formatted with the current
	/// culture's rules by String.Format, for example number or date formatting of a non-string
	/// argument.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-8CCEEF75", "8CCEEF75", "Plugins", "SendGrid", "AttemptedToAccessPathThatIsNotOnTheDisk", "SendGridPelneRexException")]
	public static SendGridPelneRexException AttemptedToAccessPathThatIsNotOnTheDisk(object arg0)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.AttemptedToAccessPathThatIsNotOnTheDisk;
		var message = string
			.Format(translated, arg0)
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-8CCEEF75",
			ResourceKey = "AttemptedToAccessPathThatIsNotOnTheDisk",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = string
				.Format(Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("AttemptedToAccessPathThatIsNotOnTheDisk", System.Globalization.CultureInfo.InvariantCulture), arg0)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory. The message is the localized text as is, and InvariantMessage is the
	/// raw invariant resource string when the culture is non-invariant.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-C3175E03", "C3175E03", "Plugins", "SendGrid", "AttemptToOverwriteSetting", "SendGridPelneRexException")]
	public static SendGridPelneRexException AttemptToOverwriteSetting()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.AttemptToOverwriteSetting;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-C3175E03",
			ResourceKey = "AttemptToOverwriteSetting",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("AttemptToOverwriteSetting", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "BadKeyPath". The code suffix in the initializer must stay equal
	/// to the attribute's second argument.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-E065D75D", "E065D75D", "Plugins", "SendGrid", "BadKeyPath", "SendGridPelneRexException")]
	public static SendGridPelneRexException BadKeyPath()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.BadKeyPath;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-E065D75D",
			ResourceKey = "BadKeyPath",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("BadKeyPath", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "CampaignGroupNotFound". It follows the verbatim-text path, so no
	/// argument count or placeholder can make it throw during construction.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-50DB5678", "50DB5678", "Plugins", "SendGrid", "CampaignGroupNotFound", "SendGridPelneRexException")]
	public static SendGridPelneRexException CampaignGroupNotFound()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.CampaignGroupNotFound;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-50DB5678",
			ResourceKey = "CampaignGroupNotFound",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("CampaignGroupNotFound", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory. The resource key, the attribute's fifth argument and the method name
	/// are all "CampaignRecipientsIsNotAvailable", which keeps the code-to-text mapping resolvable
	/// from any of them.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-BE288E48", "BE288E48", "Plugins", "SendGrid", "CampaignRecipientsIsNotAvailable", "SendGridPelneRexException")]
	public static SendGridPelneRexException CampaignRecipientsIsNotAvailable()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.CampaignRecipientsIsNotAvailable;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-BE288E48",
			ResourceKey = "CampaignRecipientsIsNotAvailable",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("CampaignRecipientsIsNotAvailable", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "ClientIdNotFound". It carries no inner exception, so
	/// InnerException stays null.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-B8018527", "B8018527", "Plugins", "SendGrid", "ClientIdNotFound", "SendGridPelneRexException")]
	public static SendGridPelneRexException ClientIdNotFound()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.ClientIdNotFound;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-B8018527",
			ResourceKey = "ClientIdNotFound",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("ClientIdNotFound", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Wraps a caught exception without adding any formatted value. The parameter is named
	/// exception, so the new instance uses the local name sendGridException to avoid a clash, a
	/// convention shared by every wrapping factory here.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-AAF54B18", "AAF54B18", "Plugins", "SendGrid", "DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", "SendGridPelneRexException")]
	public static SendGridPelneRexException DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed(Exception exception)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed;
		var message = translated
			;
		// The two-argument constructor stores the caller's exception as InnerException. A null
		// argument simply yields no inner exception.
		var sendGridException = new SendGridPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-SendGrid-AAF54B18",
			ResourceKey = "DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			sendGridException.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return sendGridException.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "EmailAddressIsRequired". Because nothing is formatted, the
	/// localized and invariant texts are taken straight from the resources.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-A3F61E11", "A3F61E11", "Plugins", "SendGrid", "EmailAddressIsRequired", "SendGridPelneRexException")]
	public static SendGridPelneRexException EmailAddressIsRequired()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.EmailAddressIsRequired;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-A3F61E11",
			ResourceKey = "EmailAddressIsRequired",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("EmailAddressIsRequired", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "EmailBodyIsMissing". Its code ends with the attribute's second
	/// argument, "F9DD7F92".
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-F9DD7F92", "F9DD7F92", "Plugins", "SendGrid", "EmailBodyIsMissing", "SendGridPelneRexException")]
	public static SendGridPelneRexException EmailBodyIsMissing()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.EmailBodyIsMissing;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-F9DD7F92",
			ResourceKey = "EmailBodyIsMissing",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("EmailBodyIsMissing", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "EmailEventsSharedFolderWasNotProvided". It reads both the
	/// localized and the invariant text through the same key string, so renaming the resource entry
	/// requires editing both lookups.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-9DBDCA27", "9DBDCA27", "Plugins", "SendGrid", "EmailEventsSharedFolderWasNotProvided", "SendGridPelneRexException")]
	public static SendGridPelneRexException EmailEventsSharedFolderWasNotProvided()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.EmailEventsSharedFolderWasNotProvided;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-9DBDCA27",
			ResourceKey = "EmailEventsSharedFolderWasNotProvided",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("EmailEventsSharedFolderWasNotProvided", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "EmailSubjectLineIsMissing". The text is returned verbatim, with
	/// no placeholder handling.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-4B6956FC", "4B6956FC", "Plugins", "SendGrid", "EmailSubjectLineIsMissing", "SendGridPelneRexException")]
	public static SendGridPelneRexException EmailSubjectLineIsMissing()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.EmailSubjectLineIsMissing;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-4B6956FC",
			ResourceKey = "EmailSubjectLineIsMissing",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("EmailSubjectLineIsMissing", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Formatted factory. arg0 is substituted into {0}; if this template had no placeholder, arg0
	/// would be silently ignored by String.Format instead of causing an error.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-22DF7553", "22DF7553", "Plugins", "SendGrid", "ErrorCreatingEmailResultFolderWithArgs", "SendGridPelneRexException")]
	public static SendGridPelneRexException ErrorCreatingEmailResultFolderWithArgs(object arg0)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.ErrorCreatingEmailResultFolderWithArgs;
		var message = string
			.Format(translated, arg0)
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-22DF7553",
			ResourceKey = "ErrorCreatingEmailResultFolderWithArgs",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = string
				.Format(Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("ErrorCreatingEmailResultFolderWithArgs", System.Globalization.CultureInfo.InvariantCulture), arg0)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Wrapping factory. The caught exception becomes InnerException, and the message is the
	/// untouched resource text because the method takes no value to format.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-8EA8F8BB", "8EA8F8BB", "Plugins", "SendGrid", "FailedToCalculateMailMergeContentHashcode", "SendGridPelneRexException")]
	public static SendGridPelneRexException FailedToCalculateMailMergeContentHashcode(Exception exception)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FailedToCalculateMailMergeContentHashcode;
		var message = translated
			;
		var sendGridException = new SendGridPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-SendGrid-8EA8F8BB",
			ResourceKey = "FailedToCalculateMailMergeContentHashcode",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			sendGridException.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToCalculateMailMergeContentHashcode", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return sendGridException.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Wrapping factory keyed "FailedToConvertRowToAMailMergeSRowFormat". Only the inner exception
	/// carries the specific failure detail; the message itself is fixed text.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-5D1D5606", "5D1D5606", "Plugins", "SendGrid", "FailedToConvertRowToAMailMergeSRowFormat", "SendGridPelneRexException")]
	public static SendGridPelneRexException FailedToConvertRowToAMailMergeSRowFormat(Exception exception)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FailedToConvertRowToAMailMergeSRowFormat;
		var message = translated
			;
		var sendGridException = new SendGridPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-SendGrid-5D1D5606",
			ResourceKey = "FailedToConvertRowToAMailMergeSRowFormat",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			sendGridException.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToConvertRowToAMailMergeSRowFormat", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return sendGridException.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Wrapping factory. Note that sendGridException, not the exception parameter, receives
	/// InvariantMessage and is passed to AddMetadata, so the inner exception is never altered.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-2FD365CA", "2FD365CA", "Plugins", "SendGrid", "FailedToCreateANewChannelSendGridChannelObject", "SendGridPelneRexException")]
	public static SendGridPelneRexException FailedToCreateANewChannelSendGridChannelObject(Exception exception)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FailedToCreateANewChannelSendGridChannelObject;
		var message = translated
			;
		var sendGridException = new SendGridPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-SendGrid-2FD365CA",
			ResourceKey = "FailedToCreateANewChannelSendGridChannelObject",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			sendGridException.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToCreateANewChannelSendGridChannelObject", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return sendGridException.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Wrapping factory keyed "FailedToCreateMailingList". Its shape matches the other
	/// inner-exception factories: fixed text, inner exception, code override, optional invariant
	/// text.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-48D6782B", "48D6782B", "Plugins", "SendGrid", "FailedToCreateMailingList", "SendGridPelneRexException")]
	public static SendGridPelneRexException FailedToCreateMailingList(Exception exception)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FailedToCreateMailingList;
		var message = translated
			;
		var sendGridException = new SendGridPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-SendGrid-48D6782B",
			ResourceKey = "FailedToCreateMailingList",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			sendGridException.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToCreateMailingList", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return sendGridException.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Wrapping factory keyed "FailedToCreateSmtpClient". A caller's catch block can pass its
	/// caught exception here to keep the original stack trace reachable via InnerException.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-CA5594B3", "CA5594B3", "Plugins", "SendGrid", "FailedToCreateSmtpClient", "SendGridPelneRexException")]
	public static SendGridPelneRexException FailedToCreateSmtpClient(Exception exception)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FailedToCreateSmtpClient;
		var message = translated
			;
		var sendGridException = new SendGridPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-SendGrid-CA5594B3",
			ResourceKey = "FailedToCreateSmtpClient",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			sendGridException.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToCreateSmtpClient", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return sendGridException.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Formatted factory with one value. The same arg0 object is formatted twice when the culture
	/// is non-invariant, once per template, so its ToString runs twice.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-C78751E7", "C78751E7", "Plugins", "SendGrid", "FailedToGenerateAUniqueFilenameFor", "SendGridPelneRexException")]
	public static SendGridPelneRexException FailedToGenerateAUniqueFilenameFor(object arg0)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FailedToGenerateAUniqueFilenameFor;
		var message = string
			.Format(translated, arg0)
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-C78751E7",
			ResourceKey = "FailedToGenerateAUniqueFilenameFor",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = string
				.Format(Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToGenerateAUniqueFilenameFor", System.Globalization.CultureInfo.InvariantCulture), arg0)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory. A separate "WithError" factory follows that takes one formatted value,
	/// and each has its own code and resource key.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-60B290CE", "60B290CE", "Plugins", "SendGrid", "FailedToLoadEventsExternalProviderRootFolders", "SendGridPelneRexException")]
	public static SendGridPelneRexException FailedToLoadEventsExternalProviderRootFolders()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FailedToLoadEventsExternalProviderRootFolders;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-60B290CE",
			ResourceKey = "FailedToLoadEventsExternalProviderRootFolders",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToLoadEventsExternalProviderRootFolders", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// One-argument counterpart of the previous factory. It uses a different key and code, so the
	/// two cases stay distinguishable even though their names share a prefix.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-56B61040", "56B61040", "Plugins", "SendGrid", "FailedToLoadEventsExternalProviderRootFoldersWithError", "SendGridPelneRexException")]
	public static SendGridPelneRexException FailedToLoadEventsExternalProviderRootFoldersWithError(object arg0)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FailedToLoadEventsExternalProviderRootFoldersWithError;
		var message = string
			.Format(translated, arg0)
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-56B61040",
			ResourceKey = "FailedToLoadEventsExternalProviderRootFoldersWithError",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = string
				.Format(Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToLoadEventsExternalProviderRootFoldersWithError", System.Globalization.CultureInfo.InvariantCulture), arg0)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Wrapping factory keyed "FailedToParseAssetContentOnAGivenRow". No row value is formatted
	/// into the text; any row detail must come from the inner exception.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-7959E901", "7959E901", "Plugins", "SendGrid", "FailedToParseAssetContentOnAGivenRow", "SendGridPelneRexException")]
	public static SendGridPelneRexException FailedToParseAssetContentOnAGivenRow(Exception exception)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FailedToParseAssetContentOnAGivenRow;
		var message = translated
			;
		var sendGridException = new SendGridPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-SendGrid-7959E901",
			ResourceKey = "FailedToParseAssetContentOnAGivenRow",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			sendGridException.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToParseAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return sendGridException.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Wrapping factory keyed "FailedToReConstructAssetContentOnAGivenRow", built exactly like the
	/// parse factory above but with its own code and key.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-F202EF20", "F202EF20", "Plugins", "SendGrid", "FailedToReConstructAssetContentOnAGivenRow", "SendGridPelneRexException")]
	public static SendGridPelneRexException FailedToReConstructAssetContentOnAGivenRow(Exception exception)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FailedToReConstructAssetContentOnAGivenRow;
		var message = translated
			;
		var sendGridException = new SendGridPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-SendGrid-F202EF20",
			ResourceKey = "FailedToReConstructAssetContentOnAGivenRow",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			sendGridException.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToReConstructAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return sendGridException.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Wrapping factory keyed "FailedToReTagAllCustomFormattingFunctions". The invariant copy is
	/// also unformatted, because the method has no value to substitute.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-38EB8251", "38EB8251", "Plugins", "SendGrid", "FailedToReTagAllCustomFormattingFunctions", "SendGridPelneRexException")]
	public static SendGridPelneRexException FailedToReTagAllCustomFormattingFunctions(Exception exception)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FailedToReTagAllCustomFormattingFunctions;
		var message = translated
			;
		var sendGridException = new SendGridPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-SendGrid-38EB8251",
			ResourceKey = "FailedToReTagAllCustomFormattingFunctions",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			sendGridException.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToReTagAllCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return sendGridException.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory with no inner exception, unlike most names starting with "FailedTo" in
	/// this class. Any underlying error is not attached.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-95C5BD74", "95C5BD74", "Plugins", "SendGrid", "FailedToRetrieveEmailAddressesFromASuppressionList", "SendGridPelneRexException")]
	public static SendGridPelneRexException FailedToRetrieveEmailAddressesFromASuppressionList()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FailedToRetrieveEmailAddressesFromASuppressionList;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-95C5BD74",
			ResourceKey = "FailedToRetrieveEmailAddressesFromASuppressionList",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToRetrieveEmailAddressesFromASuppressionList", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Wrapping factory keyed "FailedToSearchCustomFormattingFunctions". The initializer sets all
	/// four resource fields even though file and group repeat the constructor defaults.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-AC4E0F57", "AC4E0F57", "Plugins", "SendGrid", "FailedToSearchCustomFormattingFunctions", "SendGridPelneRexException")]
	public static SendGridPelneRexException FailedToSearchCustomFormattingFunctions(Exception exception)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FailedToSearchCustomFormattingFunctions;
		var message = translated
			;
		var sendGridException = new SendGridPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-SendGrid-AC4E0F57",
			ResourceKey = "FailedToSearchCustomFormattingFunctions",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			sendGridException.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToSearchCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return sendGridException.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "FolderPathIsNotValid". The offending path is not passed in, so
	/// the text carries no path.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-F8ED1D88", "F8ED1D88", "Plugins", "SendGrid", "FolderPathIsNotValid", "SendGridPelneRexException")]
	public static SendGridPelneRexException FolderPathIsNotValid()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.FolderPathIsNotValid;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-F8ED1D88",
			ResourceKey = "FolderPathIsNotValid",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("FolderPathIsNotValid", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// This factory alone combines an inner exception with a formatted value. arg0 fills {0} in
	/// both texts, while the exception parameter becomes InnerException.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-FAC977A8", "FAC977A8", "Plugins", "SendGrid", "InvalidContentDetectedWhenDeserializingUnsubscribeJSONContent", "SendGridPelneRexException")]
	public static SendGridPelneRexException InvalidContentDetectedWhenDeserializingUnsubscribeJSONContent(Exception exception, object arg0)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.InvalidContentDetectedWhenDeserializingUnsubscribeJSONContent;
		var message = string
			.Format(translated, arg0)
			;
		// Both the formatted message and the caller's exception go to the two-argument
		// constructor, so Message holds the substituted text and InnerException holds the cause.
		var sendGridException = new SendGridPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-SendGrid-FAC977A8",
			ResourceKey = "InvalidContentDetectedWhenDeserializingUnsubscribeJSONContent",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			sendGridException.InvariantMessage = string
				.Format(Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("InvalidContentDetectedWhenDeserializingUnsubscribeJSONContent", System.Globalization.CultureInfo.InvariantCulture), arg0)
				;
		}
		return sendGridException.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "InvalidEmailResultFolderPathFormat". The text is verbatim, with
	/// no path inserted.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-8FA52792", "8FA52792", "Plugins", "SendGrid", "InvalidEmailResultFolderPathFormat", "SendGridPelneRexException")]
	public static SendGridPelneRexException InvalidEmailResultFolderPathFormat()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.InvalidEmailResultFolderPathFormat;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-8FA52792",
			ResourceKey = "InvalidEmailResultFolderPathFormat",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("InvalidEmailResultFolderPathFormat", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "InvalidOrMissingHttpRequestBody". It returns the configured
	/// instance for the caller to throw.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-DB11789D", "DB11789D", "Plugins", "SendGrid", "InvalidOrMissingHttpRequestBody", "SendGridPelneRexException")]
	public static SendGridPelneRexException InvalidOrMissingHttpRequestBody()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.InvalidOrMissingHttpRequestBody;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-DB11789D",
			ResourceKey = "InvalidOrMissingHttpRequestBody",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("InvalidOrMissingHttpRequestBody", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "InvalidUsername". The rejected value is not part of the message,
	/// since no argument is accepted.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-F81F1A07", "F81F1A07", "Plugins", "SendGrid", "InvalidUsername", "SendGridPelneRexException")]
	public static SendGridPelneRexException InvalidUsername()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.InvalidUsername;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-F81F1A07",
			ResourceKey = "InvalidUsername",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("InvalidUsername", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "MailMergeIdIsMissingSendingWillBeTerminated". The code suffix
	/// "3B2CC900" appears in both the attribute and the initializer and must be kept identical.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-3B2CC900", "3B2CC900", "Plugins", "SendGrid", "MailMergeIdIsMissingSendingWillBeTerminated", "SendGridPelneRexException")]
	public static SendGridPelneRexException MailMergeIdIsMissingSendingWillBeTerminated()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.MailMergeIdIsMissingSendingWillBeTerminated;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-3B2CC900",
			ResourceKey = "MailMergeIdIsMissingSendingWillBeTerminated",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("MailMergeIdIsMissingSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Formatted factory. arg0 fills {0}; passing null still produces a message, with an empty
	/// substitution.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-20E7B4F3", "20E7B4F3", "Plugins", "SendGrid", "MailMergeOutputForContentIsEmpty", "SendGridPelneRexException")]
	public static SendGridPelneRexException MailMergeOutputForContentIsEmpty(object arg0)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.MailMergeOutputForContentIsEmpty;
		var message = string
			.Format(translated, arg0)
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-20E7B4F3",
			ResourceKey = "MailMergeOutputForContentIsEmpty",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = string
				.Format(Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("MailMergeOutputForContentIsEmpty", System.Globalization.CultureInfo.InvariantCulture), arg0)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory. Its code string, "Plugins-SendGrid-C1867C0", and the suffix in the
	/// attribute must remain character-for-character equal to each other.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-C1867C0", "C1867C0", "Plugins", "SendGrid", "NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated", "SendGridPelneRexException")]
	public static SendGridPelneRexException NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-C1867C0",
			ResourceKey = "NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "NoTemplateHasBeenGeneratedForMailMerge". The localized text is
	/// used verbatim as Message.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-FE636FE8", "FE636FE8", "Plugins", "SendGrid", "NoTemplateHasBeenGeneratedForMailMerge", "SendGridPelneRexException")]
	public static SendGridPelneRexException NoTemplateHasBeenGeneratedForMailMerge()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.NoTemplateHasBeenGeneratedForMailMerge;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-FE636FE8",
			ResourceKey = "NoTemplateHasBeenGeneratedForMailMerge",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("NoTemplateHasBeenGeneratedForMailMerge", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "NoValidEmailAddressEsHaveBeenFoundInSeeds". The method name, key
	/// and attribute name repeat the same spelling, which must be preserved for the resource lookup
	/// to succeed.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-AE4EA8EA", "AE4EA8EA", "Plugins", "SendGrid", "NoValidEmailAddressEsHaveBeenFoundInSeeds", "SendGridPelneRexException")]
	public static SendGridPelneRexException NoValidEmailAddressEsHaveBeenFoundInSeeds()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.NoValidEmailAddressEsHaveBeenFoundInSeeds;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-AE4EA8EA",
			ResourceKey = "NoValidEmailAddressEsHaveBeenFoundInSeeds",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("NoValidEmailAddressEsHaveBeenFoundInSeeds", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// The one factory with two values: arg0 fills {0} and arg1 fills {1}. For a template such as
	/// "{0} errors in {1}" with 3 and "out", the text reads "3 errors in out". A template
	/// referencing {2} would throw a FormatException.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-723F3C90", "723F3C90", "Plugins", "SendGrid", "OneOrMoreErrorsHaveBeenDetectedWhileGeneratingMailMergeFiles", "SendGridPelneRexException")]
	public static SendGridPelneRexException OneOrMoreErrorsHaveBeenDetectedWhileGeneratingMailMergeFiles(object arg0, object arg1)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.OneOrMoreErrorsHaveBeenDetectedWhileGeneratingMailMergeFiles;
		var message = string
			.Format(translated, arg0, arg1)
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-723F3C90",
			ResourceKey = "OneOrMoreErrorsHaveBeenDetectedWhileGeneratingMailMergeFiles",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			// The invariant template receives the same two arguments in the same order, so both
			// messages show identical values.
			exception.InvariantMessage = string
				.Format(Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("OneOrMoreErrorsHaveBeenDetectedWhileGeneratingMailMergeFiles", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "ProcessFailed". No cause is attached, so callers wanting the
	/// underlying error must use a wrapping factory or WithMessage(string, Exception).
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-49A15A26", "49A15A26", "Plugins", "SendGrid", "ProcessFailed", "SendGridPelneRexException")]
	public static SendGridPelneRexException ProcessFailed()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.ProcessFailed;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-49A15A26",
			ResourceKey = "ProcessFailed",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("ProcessFailed", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "RecipientsHeaderFileIsMissing". The message and the optional
	/// invariant message are both raw resource strings.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-BAF593C3", "BAF593C3", "Plugins", "SendGrid", "RecipientsHeaderFileIsMissing", "SendGridPelneRexException")]
	public static SendGridPelneRexException RecipientsHeaderFileIsMissing()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.RecipientsHeaderFileIsMissing;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-BAF593C3",
			ResourceKey = "RecipientsHeaderFileIsMissing",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("RecipientsHeaderFileIsMissing", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "RequiredParametersToBuildMailingListAreMissing". The specific
	/// missing parameters are not named in the text because nothing is passed in.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-6747EF73", "6747EF73", "Plugins", "SendGrid", "RequiredParametersToBuildMailingListAreMissing", "SendGridPelneRexException")]
	public static SendGridPelneRexException RequiredParametersToBuildMailingListAreMissing()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.RequiredParametersToBuildMailingListAreMissing;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-6747EF73",
			ResourceKey = "RequiredParametersToBuildMailingListAreMissing",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("RequiredParametersToBuildMailingListAreMissing", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "SenderEmailAddressIsMissing". It is separate from
	/// SenderNameIsMissing below, with its own code.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-69EA9567", "69EA9567", "Plugins", "SendGrid", "SenderEmailAddressIsMissing", "SendGridPelneRexException")]
	public static SendGridPelneRexException SenderEmailAddressIsMissing()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.SenderEmailAddressIsMissing;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-69EA9567",
			ResourceKey = "SenderEmailAddressIsMissing",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("SenderEmailAddressIsMissing", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "SenderNameIsMissing". Its code suffix is "766E30D0", matching the
	/// attribute.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-766E30D0", "766E30D0", "Plugins", "SendGrid", "SenderNameIsMissing", "SendGridPelneRexException")]
	public static SendGridPelneRexException SenderNameIsMissing()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.SenderNameIsMissing;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-766E30D0",
			ResourceKey = "SenderNameIsMissing",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("SenderNameIsMissing", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "SendingCouldNotBeExecutedNoMailingListHasBeenGenerated". It
	/// follows the verbatim path and attaches no inner exception.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-80F28B3B", "80F28B3B", "Plugins", "SendGrid", "SendingCouldNotBeExecutedNoMailingListHasBeenGenerated", "SendGridPelneRexException")]
	public static SendGridPelneRexException SendingCouldNotBeExecutedNoMailingListHasBeenGenerated()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.SendingCouldNotBeExecutedNoMailingListHasBeenGenerated;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-80F28B3B",
			ResourceKey = "SendingCouldNotBeExecutedNoMailingListHasBeenGenerated",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("SendingCouldNotBeExecutedNoMailingListHasBeenGenerated", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// Formatted factory. The "0" in the key and method name is part of the name as written, while
	/// the value itself is inserted through {0} by String.Format with arg0.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-811E2D60", "811E2D60", "Plugins", "SendGrid", "SharedFolder0DoesNotExistsSendGridEventsCannotBeRetrieved", "SendGridPelneRexException")]
	public static SendGridPelneRexException SharedFolder0DoesNotExistsSendGridEventsCannotBeRetrieved(object arg0)
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.SharedFolder0DoesNotExistsSendGridEventsCannotBeRetrieved;
		var message = string
			.Format(translated, arg0)
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-811E2D60",
			ResourceKey = "SharedFolder0DoesNotExistsSendGridEventsCannotBeRetrieved",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = string
				.Format(Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("SharedFolder0DoesNotExistsSendGridEventsCannotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture), arg0)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "SomeOfTheEmailAddressesFoundInSeedsAreInvalid". Which addresses
	/// failed is not recorded in the exception.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-56EA1B48", "56EA1B48", "Plugins", "SendGrid", "SomeOfTheEmailAddressesFoundInSeedsAreInvalid", "SendGridPelneRexException")]
	public static SendGridPelneRexException SomeOfTheEmailAddressesFoundInSeedsAreInvalid()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.SomeOfTheEmailAddressesFoundInSeedsAreInvalid;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-56EA1B48",
			ResourceKey = "SomeOfTheEmailAddressesFoundInSeedsAreInvalid",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("SomeOfTheEmailAddressesFoundInSeedsAreInvalid", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "TemplateForMailMergeCouldNotBeFound". The text is used as stored,
	/// with no substitution.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-510E6E2F", "510E6E2F", "Plugins", "SendGrid", "TemplateForMailMergeCouldNotBeFound", "SendGridPelneRexException")]
	public static SendGridPelneRexException TemplateForMailMergeCouldNotBeFound()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.TemplateForMailMergeCouldNotBeFound;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-510E6E2F",
			ResourceKey = "TemplateForMailMergeCouldNotBeFound",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("TemplateForMailMergeCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory. The method name, resource key and attribute name all keep the form
	/// "DoesnTHave", and the resource lookup depends on that exact key string.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-118C2CB7", "118C2CB7", "Plugins", "SendGrid", "TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration", "SendGridPelneRexException")]
	public static SendGridPelneRexException TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-118C2CB7",
			ResourceKey = "TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "UnableToGenerateSendGridEventsQueryTemplate". The message is the
	/// raw localized resource string.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-3E9E3ECE", "3E9E3ECE", "Plugins", "SendGrid", "UnableToGenerateSendGridEventsQueryTemplate", "SendGridPelneRexException")]
	public static SendGridPelneRexException UnableToGenerateSendGridEventsQueryTemplate()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.UnableToGenerateSendGridEventsQueryTemplate;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-3E9E3ECE",
			ResourceKey = "UnableToGenerateSendGridEventsQueryTemplate",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("UnableToGenerateSendGridEventsQueryTemplate", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}


	/// <summary>
	/// No-argument factory keyed "UserAccountNotFound". Like the others, it finishes with
	/// AddMetadata and returns the instance without throwing it.
	/// </summary>
	[ExceptionDisplay("Plugins-SendGrid-F4FBE11F", "F4FBE11F", "Plugins", "SendGrid", "UserAccountNotFound", "SendGridPelneRexException")]
	public static SendGridPelneRexException UserAccountNotFound()
	{
		var translated = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SendGrid.UserAccountNotFound;
		var message = translated
			;
		var exception = new SendGridPelneRexException(message)
		{
			ExceptionCode = "Plugins-SendGrid-F4FBE11F",
			ResourceKey = "UserAccountNotFound",
			ResourceFileName = "SendGrid",
			ResourceGroupName = "Plugins"
		};
		if (!Globalization.PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture())
		{
			exception.InvariantMessage = Globalization.PelneRexExceptions.SendGrid.ResourceManager.GetString("UserAccountNotFound", System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		return exception.AddMetadata<SendGridPelneRexException>();
	}

}
