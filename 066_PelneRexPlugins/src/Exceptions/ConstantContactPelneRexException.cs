/*
 * Builds the localized, coded exceptions that the ConstantContact plugin code raises. There are
 * three constructors, two free-text WithMessage helpers and one static factory for each named
 * failure case. Each factory reads its text from the PelneRexExceptions.ConstantContact resource
 * accessor and formats it with any caller arguments. It wraps an inner exception when one is
 * passed, then overwrites the constructor defaults with its own code, resource key, file and
 * group. When the accessor's Culture is not the invariant one, the same key is also read from the
 * invariant resources and formatted into InvariantMessage. The finished instance goes through
 * AddMetadata before it is returned, and the caller throws it.
 */
using System;
using System.Text;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
	/// <summary>
	/// Every instance carries four base-class values: ResourceFileName, ResourceGroupName,
	/// ResourceKey and ExceptionCode. The constructors give them fallback values and each factory
	/// replaces them, so one failure is told from another by ExceptionCode and ResourceKey, not by
	/// the type. Catching ConstantContactPelneRexException catches every case in this class at
	/// once.
	/// </summary>
	public class ConstantContactPelneRexException : PelneRexException
	{
		/// <summary>
		/// Takes no message, yet still gets the fallback code Plugins-ConstantContact-0000000 and
		/// the DynamicMessage key, so a directly constructed instance never has these four values
		/// unset by this class.
		/// </summary>
		public ConstantContactPelneRexException()
		{
			// These four assignments appear in all three constructors because each constructor
			// chains to a base constructor and none chains to another one here. A change to the
			// defaults has to be made in all three places.
			base.ResourceFileName = "ConstantContact";
			base.ResourceGroupName = "Plugins";
			base.ResourceKey = "DynamicMessage";
			base.ExceptionCode = "Plugins-ConstantContact-0000000";
		}
		
		/// <summary>
		/// Passes the caller's text to the base constructor as it is. No resource lookup happens,
		/// so the text stays in whatever language the caller wrote it in, and no InvariantMessage
		/// is produced.
		/// </summary>
		public ConstantContactPelneRexException(string message) : base(message)
		{
			base.ResourceFileName = "ConstantContact";
			base.ResourceGroupName = "Plugins";
			base.ResourceKey = "DynamicMessage";
			base.ExceptionCode = "Plugins-ConstantContact-0000000";
		}
		
		/// <summary>
		/// Hands inner to the base constructor along with the message. Every factory below that has
		/// an Exception parameter attaches its cause through this overload.
		/// </summary>
		public ConstantContactPelneRexException(string message, Exception inner) : base(message, inner)
		{
			base.ResourceFileName = "ConstantContact";
			base.ResourceGroupName = "Plugins";
			base.ResourceKey = "DynamicMessage";
			base.ExceptionCode = "Plugins-ConstantContact-0000000";
		}
		
		/// <summary>
		/// Free-text factory: the given string becomes the message word for word, and the instance
		/// keeps every default from the constructor, including the 0000000 code. It sets no
		/// InvariantMessage, since no resource key is used that an invariant copy could be looked
		/// up by.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-0000000", ExceptionCodeNumberPortion = "0000000", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey = "WithMessage", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException WithMessage(string message)
		{
			// AddMetadata is applied to the new instance and its return value is what the caller
			// receives. The generic argument keeps that value typed as this class, so callers can
			// throw it without a cast.
			return new ConstantContactPelneRexException(message).AddMetadata<ConstantContactPelneRexException>();
		}

		/// <summary>
		/// Works like the single-argument WithMessage but also passes exception to the two-argument
		/// constructor. Unlike every other public factory in this class, it has no ExceptionDisplay
		/// attribute, so it adds no entry to the code data the others declare.
		/// </summary>
		public static ConstantContactPelneRexException WithMessage(string message, Exception exception)
		{
			return new ConstantContactPelneRexException(message, exception).AddMetadata<ConstantContactPelneRexException>();
		}

		/// <summary>
		/// The attribute repeats the code, number portion, key, file and group that the body
		/// assigns, and the compiler does not link the two. Editing one without the other leaves
		/// the attribute describing a different code from the one the instance carries. Here, as in
		/// every factory, the number portion is the text after the last hyphen of ExceptionCode.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-552479C4", ExceptionCodeNumberPortion = "552479C4", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="AccessTokenAlreadyExpired", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException AccessTokenAlreadyExpired()
		{
			// A case with no arguments uses the accessor's text exactly as read, with no
			// String.Format call, so any braces in the resource text stay literal instead of being
			// treated as placeholders.
			var message = PelneRexExceptions.ConstantContact.AccessTokenAlreadyExpired;
			// The object initializer runs after the constructor body, so these four values
			// overwrite the 0000000 and DynamicMessage defaults the constructor has just set.
			// Without the initializer, the instance would report the fallback code and key.
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-552479C4",
				ResourceKey = "AccessTokenAlreadyExpired",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			// The invariant copy is only built when the accessor's Culture fails the
			// IsInvariantUICulture check. When the check passes, InvariantMessage is left as the
			// base class has it.
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				// GetString with CultureInfo.InvariantCulture reads the neutral-resource entry
				// under the literal key. That literal must match the accessor property read above,
				// or Message and InvariantMessage would come from different entries.
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("AccessTokenAlreadyExpired", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Every value, including InvariantMessage, is set before AddMetadata runs, and
			// AddMetadata's return value, not ex, is handed back.
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Takes two arguments: arg0 and arg1 fill placeholders {0} and {1} in both the localized
		/// and the invariant text. For a template of the form "activity {0} ended with {1}",
		/// passing 17 and "ERROR" yields "activity 17 ended with ERROR".
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-12AF9AC2", ExceptionCodeNumberPortion = "12AF9AC2", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="ActivityHasFailedWithStatus", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException ActivityHasFailedWithStatus(object arg0, object arg1)
		{
			// String.Format renders a null argument as an empty string and ignores surplus
			// arguments. It throws FormatException if the resource text uses an index above {1},
			// so the resource entry and this parameter list must stay in step.
			var message = String.Format(PelneRexExceptions.ConstantContact.ActivityHasFailedWithStatus, arg0, arg1);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-12AF9AC2",
				ResourceKey = "ActivityHasFailedWithStatus",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			// The text is formatted twice, once per culture, because a message already formatted
			// in the user's language cannot be turned back into the invariant one. Both calls
			// receive the same arg0 and arg1.
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				// ResourceManager.GetString returns null when the invariant resources lack the
				// key, and String.Format with a null format throws ArgumentNullException. Every
				// formatted factory therefore needs its key present in the neutral resources as
				// well as the localized ones.
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("ActivityHasFailedWithStatus", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Takes no arguments, so any limit the message mentions comes from the resource text
		/// alone. This method checks no date itself: the caller decides when a schedule is out of
		/// range and throws the result.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-DA410A09", ExceptionCodeNumberPortion = "DA410A09", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="DeliveryScheduleDateCannotBeMoreThan3Days", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException DeliveryScheduleDateCannotBeMoreThan3Days()
		{
			var message = PelneRexExceptions.ConstantContact.DeliveryScheduleDateCannotBeMoreThan3Days;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-DA410A09",
				ResourceKey = "DeliveryScheduleDateCannotBeMoreThan3Days",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			// The same culture check as in every factory; for a fixed, unformatted text the
			// invariant copy is a plain second lookup with no formatting step.
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("DeliveryScheduleDateCannotBeMoreThan3Days", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// arg0 is the only value placed in the text, at {0}. Because it is typed object, whatever
		/// the caller passes is converted to text by String.Format, with ToString or IFormattable
		/// formatting.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-C370A6A3", ExceptionCodeNumberPortion = "C370A6A3", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="DeveloperInactiveCheckIfAPIKeyIsCorrect", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException DeveloperInactiveCheckIfAPIKeyIsCorrect(object arg0)
		{
			// If the localized resource text has no {0}, arg0 is silently dropped from Message,
			// with no error raised.
			var message = String.Format(PelneRexExceptions.ConstantContact.DeveloperInactiveCheckIfAPIKeyIsCorrect, arg0);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-C370A6A3",
				ResourceKey = "DeveloperInactiveCheckIfAPIKeyIsCorrect",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				// Neither String.Format call passes a format provider, so a number or date in arg0
				// is rendered with the thread's current culture, in InvariantMessage as well.
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("DeveloperInactiveCheckIfAPIKeyIsCorrect", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// A wrapping case: exception goes to the two-argument constructor as the cause but is not
		/// inserted into the text. Message stays the fixed resource string, and details of the
		/// failure are reachable only through the wrapped exception.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-AAF54B18", ExceptionCodeNumberPortion = "AAF54B18", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed;
			// The inner exception is fixed by this constructor call; the initializer and the
			// culture branch after it only change the code, key, file, group and InvariantMessage.
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-AAF54B18",
				ResourceKey = "DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			// The invariant lookup here is the same as for the cases without a cause; having an
			// inner exception changes nothing about how either message text is chosen.
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// A validation case with no cause and no arguments. Every instance has the same text, and
		/// only the code separates it from EmailSubjectLineIsMissing and the sender checks further
		/// down.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-F9DD7F92", ExceptionCodeNumberPortion = "F9DD7F92", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="EmailBodyIsMissing", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException EmailBodyIsMissing()
		{
			var message = PelneRexExceptions.ConstantContact.EmailBodyIsMissing;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-F9DD7F92",
				ResourceKey = "EmailBodyIsMissing",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("EmailBodyIsMissing", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same shape as EmailBodyIsMissing, with only the code and key differing. A handler that
		/// must react differently to a missing subject has to compare ExceptionCode or ResourceKey,
		/// since the type is shared.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-4B6956FC", ExceptionCodeNumberPortion = "4B6956FC", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="EmailSubjectLineIsMissing", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException EmailSubjectLineIsMissing()
		{
			var message = PelneRexExceptions.ConstantContact.EmailSubjectLineIsMissing;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-4B6956FC",
				ResourceKey = "EmailSubjectLineIsMissing",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("EmailSubjectLineIsMissing", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Codes and number portions are plain strings that this class neither pads nor validates.
		/// Each is copied as written into the attribute and into the instance, so the two copies
		/// must be typed identically.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-4C179D4", ExceptionCodeNumberPortion = "4C179D4", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedSendingEmailCampaigns", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedSendingEmailCampaigns(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedSendingEmailCampaigns;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-4C179D4",
				ResourceKey = "FailedSendingEmailCampaigns",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedSendingEmailCampaigns", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Takes no exception, so an instance from it carries no cause. The factories that attach
		/// one are those with an Exception parameter and WithMessage(string, Exception).
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-1FCD12EC", ExceptionCodeNumberPortion = "1FCD12EC", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToBuildDataConnectorContacts", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToBuildDataConnectorContacts()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToBuildDataConnectorContacts;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-1FCD12EC",
				ResourceKey = "FailedToBuildDataConnectorContacts",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToBuildDataConnectorContacts", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Wraps the given exception as the cause. The parameter is not checked, so a null
		/// exception is passed on to the constructor unchanged.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-3DE9138F", ExceptionCodeNumberPortion = "3DE9138F", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToBuildMailMerge", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToBuildMailMerge(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToBuildMailMerge;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-3DE9138F",
				ResourceKey = "FailedToBuildMailMerge",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToBuildMailMerge", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same wrapping pattern. The wrapped exception's own message appears in neither Message
		/// nor InvariantMessage, only in the cause.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-7CF77BA7", ExceptionCodeNumberPortion = "7CF77BA7", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToBuildPrimaryContentForEmailMessage", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToBuildPrimaryContentForEmailMessage(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToBuildPrimaryContentForEmailMessage;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-7CF77BA7",
				ResourceKey = "FailedToBuildPrimaryContentForEmailMessage",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToBuildPrimaryContentForEmailMessage", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Has a code separate from FailedToBuildMailMerge, so the two stay distinguishable by code
		/// alone even though both wrap an exception the same way.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-AF26EB9", ExceptionCodeNumberPortion = "AF26EB9", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToBuildTestMailMerge", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToBuildTestMailMerge(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToBuildTestMailMerge;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-AF26EB9",
				ResourceKey = "FailedToBuildTestMailMerge",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToBuildTestMailMerge", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// A cause-carrying case. Like the others, it returns without throwing, so a caller that
		/// forgets the throw keyword discards the exception and carries on.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-8EA8F8BB", ExceptionCodeNumberPortion = "8EA8F8BB", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToCalculateMailMergeContentHashcode", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToCalculateMailMergeContentHashcode(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToCalculateMailMergeContentHashcode;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-8EA8F8BB",
				ResourceKey = "FailedToCalculateMailMergeContentHashcode",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToCalculateMailMergeContentHashcode", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Wraps the per-row failure as the cause. The text names no row, so the row can only be
		/// identified from the cause or from the caller's own logging.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-252E335F", ExceptionCodeNumberPortion = "252E335F", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToConvertRowToAMailMergeRowFormat", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToConvertRowToAMailMergeRowFormat(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToConvertRowToAMailMergeRowFormat;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-252E335F",
				ResourceKey = "FailedToConvertRowToAMailMergeRowFormat",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToConvertRowToAMailMergeRowFormat", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// A cause-carrying case with fixed text. The only inputs that vary between calls are the
		/// wrapped exception and, through the Culture check, the language of Message.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-3BE4FA8D", ExceptionCodeNumberPortion = "3BE4FA8D", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToCreateANewConstantContactChannelObject", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToCreateANewConstantContactChannelObject(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToCreateANewConstantContactChannelObject;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-3BE4FA8D",
				ResourceKey = "FailedToCreateANewConstantContactChannelObject",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToCreateANewConstantContactChannelObject", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Wraps the failure as the cause with the standard code, key, file and group overwrite;
		/// nothing is formatted into the text.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-4969F7E7", ExceptionCodeNumberPortion = "4969F7E7", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToCreateEmailMessage", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToCreateEmailMessage(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToCreateEmailMessage;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-4969F7E7",
				ResourceKey = "FailedToCreateEmailMessage",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToCreateEmailMessage", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same wrapping pattern, with its own code, so a failure to create the list and the later
		/// import failures are reported under different codes.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-48D6782B", ExceptionCodeNumberPortion = "48D6782B", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToCreateMailingList", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToCreateMailingList(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToCreateMailingList;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-48D6782B",
				ResourceKey = "FailedToCreateMailingList",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToCreateMailingList", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Takes one argument: arg0 fills {0}. If the resource text reads "list {0} could not be
		/// deleted" and arg0 is "L-9", Message becomes "list L-9 could not be deleted", and so does
		/// InvariantMessage in the invariant wording.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-F4FB6727", ExceptionCodeNumberPortion = "F4FB6727", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToDeleteContactList", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToDeleteContactList(object arg0)
		{
			// arg0 is formatted here before the exception exists, so a FormatException from a
			// mismatched template surfaces from this factory call instead of producing an
			// exception to throw.
			var message = String.Format(PelneRexExceptions.ConstantContact.FailedToDeleteContactList, arg0);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-F4FB6727",
				ResourceKey = "FailedToDeleteContactList",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToDeleteContactList", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// The first of a run of no-argument FailedToExtract factories. None of them takes the
		/// response text or a parse error, so their instances carry neither, only the fixed text
		/// and their own code.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-389B2113", ExceptionCodeNumberPortion = "389B2113", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractAccountEmailSendersResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractAccountEmailSendersResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractAccountEmailSendersResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-389B2113",
				ResourceKey = "FailedToExtractAccountEmailSendersResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractAccountEmailSendersResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Like FailedToExtractAccountEmailSendersResponse: no argument and no cause, differing
		/// from it only in code and key.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-EB57F8EF", ExceptionCodeNumberPortion = "EB57F8EF", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractAccountSummaryInformationResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractAccountSummaryInformationResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractAccountSummaryInformationResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-EB57F8EF",
				ResourceKey = "FailedToExtractAccountSummaryInformationResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractAccountSummaryInformationResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same no-argument extract pattern. Its text is read fresh from the accessor on every
		/// call, so a change to the accessor's Culture between calls changes the language of later
		/// messages.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-623E0A4B", ExceptionCodeNumberPortion = "623E0A4B", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractActivityStatusResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractActivityStatusResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractActivityStatusResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-623E0A4B",
				ResourceKey = "FailedToExtractActivityStatusResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractActivityStatusResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same no-argument extract pattern, with a code of its own.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-8171EFB0", ExceptionCodeNumberPortion = "8171EFB0", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractCreateEmailCampaignResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractCreateEmailCampaignResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractCreateEmailCampaignResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-8171EFB0",
				ResourceKey = "FailedToExtractCreateEmailCampaignResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractCreateEmailCampaignResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same no-argument extract pattern. The code, key, file and group are set once in the
		/// initializer and left unchanged by anything else in this method.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-4A12FCFE", ExceptionCodeNumberPortion = "4A12FCFE", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractCreateNewContactListResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractCreateNewContactListResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractCreateNewContactListResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-4A12FCFE",
				ResourceKey = "FailedToExtractCreateNewContactListResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractCreateNewContactListResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same no-argument extract pattern. Compare with
		/// FailedToExtractGetFileCollectionNextLinkResponse further down, which has the same shape
		/// but a different code and key.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-78A3A966", ExceptionCodeNumberPortion = "78A3A966", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractFileCollectionResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractFileCollectionResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractFileCollectionResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-78A3A966",
				ResourceKey = "FailedToExtractFileCollectionResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractFileCollectionResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same no-argument extract pattern. The key string keeps the capital ID spelling of the
		/// accessor property it must match.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-C04EFE0", ExceptionCodeNumberPortion = "C04EFE0", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractGetCampaignByIDResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractGetCampaignByIDResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractGetCampaignByIDResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-C04EFE0",
				ResourceKey = "FailedToExtractGetCampaignByIDResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractGetCampaignByIDResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Among the extract factories, this one and the two JSON ones take a format argument. arg0
		/// is placed into both messages at {0}.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-D95AF1AB", ExceptionCodeNumberPortion = "D95AF1AB", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractGetCampaignReportsResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractGetCampaignReportsResponse(object arg0)
		{
			var message = String.Format(PelneRexExceptions.ConstantContact.FailedToExtractGetCampaignReportsResponse, arg0);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-D95AF1AB",
				ResourceKey = "FailedToExtractGetCampaignReportsResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractGetCampaignReportsResponse", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Has no argument, so the instance does not record which page or link was being read when
		/// extraction failed.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-2F21F5FE", ExceptionCodeNumberPortion = "2F21F5FE", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractGetCampaignSendReportsNextLinkResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractGetCampaignSendReportsNextLinkResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractGetCampaignSendReportsNextLinkResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-2F21F5FE",
				ResourceKey = "FailedToExtractGetCampaignSendReportsNextLinkResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractGetCampaignSendReportsNextLinkResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same no-argument extract pattern. The contact or address being looked up is not passed
		/// in and so does not appear in the message.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-1F3F6255", ExceptionCodeNumberPortion = "1F3F6255", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractGetContactDetailsByEmailResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractGetContactDetailsByEmailResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractGetContactDetailsByEmailResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-1F3F6255",
				ResourceKey = "FailedToExtractGetContactDetailsByEmailResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractGetContactDetailsByEmailResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Has the same shape as FailedToExtractFileCollectionResponse but its own code and key, so
		/// the two are told apart by those values alone.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-1BD493E3", ExceptionCodeNumberPortion = "1BD493E3", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractGetFileCollectionNextLinkResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractGetFileCollectionNextLinkResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractGetFileCollectionNextLinkResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-1BD493E3",
				ResourceKey = "FailedToExtractGetFileCollectionNextLinkResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractGetFileCollectionNextLinkResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same no-argument extract pattern, with fixed text and its own code.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-18E44E9C", ExceptionCodeNumberPortion = "18E44E9C", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractImagesStatusResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractImagesStatusResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractImagesStatusResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-18E44E9C",
				ResourceKey = "FailedToExtractImagesStatusResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractImagesStatusResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same no-argument extract pattern. It takes no cause, even where the caller caught one
		/// while reading the upload response.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-61EBD81A", ExceptionCodeNumberPortion = "61EBD81A", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractImageUploadResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractImageUploadResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractImageUploadResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-61EBD81A",
				ResourceKey = "FailedToExtractImageUploadResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractImageUploadResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same no-argument extract pattern, closing the run of fixed-text extract cases before the
		/// JSON ones that take an argument.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-F75877F0", ExceptionCodeNumberPortion = "F75877F0", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractImportContactToListResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractImportContactToListResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractImportContactToListResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-F75877F0",
				ResourceKey = "FailedToExtractImportContactToListResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractImportContactToListResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Takes one argument, placed at {0} in both messages. Passing null leaves that spot empty
		/// rather than failing, because String.Format renders null arguments as empty text.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-551AEFB0", ExceptionCodeNumberPortion = "551AEFB0", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractJsonResult", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractJsonResult(object arg0)
		{
			var message = String.Format(PelneRexExceptions.ConstantContact.FailedToExtractJsonResult, arg0);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-551AEFB0",
				ResourceKey = "FailedToExtractJsonResult",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractJsonResult", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Takes one argument, like FailedToExtractJsonResult, with its own code. Any object can be
		/// passed, including a Type, which is rendered through its ToString.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-19EAE366", ExceptionCodeNumberPortion = "19EAE366", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractJsonValuesForType", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractJsonValuesForType(object arg0)
		{
			var message = String.Format(PelneRexExceptions.ConstantContact.FailedToExtractJsonValuesForType, arg0);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-19EAE366",
				ResourceKey = "FailedToExtractJsonValuesForType",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractJsonValuesForType", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same no-argument extract pattern, with fixed text and its own code.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-D9E5DC59", ExceptionCodeNumberPortion = "D9E5DC59", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractResubscribeContactResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractResubscribeContactResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractResubscribeContactResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-D9E5DC59",
				ResourceKey = "FailedToExtractResubscribeContactResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractResubscribeContactResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Same no-argument extract pattern. Its code is separate from the test-send counterpart
		/// that follows.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-C43B1202", ExceptionCodeNumberPortion = "C43B1202", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractSendEmailCampaignResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractSendEmailCampaignResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractSendEmailCampaignResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-C43B1202",
				ResourceKey = "FailedToExtractSendEmailCampaignResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractSendEmailCampaignResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// The test-send counterpart of FailedToExtractSendEmailCampaignResponse, built the same
		/// way but with a different code and key.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-C065E6EE", ExceptionCodeNumberPortion = "C065E6EE", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToExtractSendTestEmailCampaignResponse", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToExtractSendTestEmailCampaignResponse()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToExtractSendTestEmailCampaignResponse;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-C065E6EE",
				ResourceKey = "FailedToExtractSendTestEmailCampaignResponse",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToExtractSendTestEmailCampaignResponse", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// FailedToGetAccessToken, FailedToRefreshAccessToken and AccessTokenAlreadyExpired share
		/// one shape and differ only in code and key. A handler must read ExceptionCode or
		/// ResourceKey to tell them apart.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-67A84C75", ExceptionCodeNumberPortion = "67A84C75", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToGetAccessToken", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToGetAccessToken()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToGetAccessToken;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-67A84C75",
				ResourceKey = "FailedToGetAccessToken",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToGetAccessToken", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Has no argument and no cause, so the instance does not say which list was requested.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-46D61FE", ExceptionCodeNumberPortion = "46D61FE", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToGetContactList", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToGetContactList()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToGetContactList;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-46D61FE",
				ResourceKey = "FailedToGetContactList",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToGetContactList", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// No argument and no cause; the text is the same for every call in a given culture.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-7EAEB000", ExceptionCodeNumberPortion = "7EAEB000", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToGetListOfCustomField", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToGetListOfCustomField()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToGetListOfCustomField;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-7EAEB000",
				ResourceKey = "FailedToGetListOfCustomField",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToGetListOfCustomField", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Wraps the import failure as the cause. It differs from the ImportingContacts factories
		/// below, which take format arguments and no cause.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-632567E", ExceptionCodeNumberPortion = "632567E", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToImportContacts", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToImportContacts(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToImportContacts;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-632567E",
				ResourceKey = "FailedToImportContacts",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToImportContacts", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Wraps the per-row parse failure as the cause; the row itself is not part of the text.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-7959E901", ExceptionCodeNumberPortion = "7959E901", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToParseAssetContentOnAGivenRow", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToParseAssetContentOnAGivenRow(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToParseAssetContentOnAGivenRow;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-7959E901",
				ResourceKey = "FailedToParseAssetContentOnAGivenRow",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToParseAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Paired with FailedToParseAssetContentOnAGivenRow: same wrapping shape, separate code and
		/// key.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-F202EF20", ExceptionCodeNumberPortion = "F202EF20", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToReConstructAssetContentOnAGivenRow", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToReConstructAssetContentOnAGivenRow(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToReConstructAssetContentOnAGivenRow;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-F202EF20",
				ResourceKey = "FailedToReConstructAssetContentOnAGivenRow",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToReConstructAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// See FailedToGetAccessToken: same shape, distinguishable only by code and key.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-C99545E0", ExceptionCodeNumberPortion = "C99545E0", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToRefreshAccessToken", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToRefreshAccessToken()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToRefreshAccessToken;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-C99545E0",
				ResourceKey = "FailedToRefreshAccessToken",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToRefreshAccessToken", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Wraps the failure as the cause; the text is fixed.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-38EB8251", ExceptionCodeNumberPortion = "38EB8251", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToReTagAllCustomFormattingFunctions", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToReTagAllCustomFormattingFunctions(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToReTagAllCustomFormattingFunctions;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-38EB8251",
				ResourceKey = "FailedToReTagAllCustomFormattingFunctions",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToReTagAllCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Has no argument and no cause. The text is the same whatever the channel or configuration
		/// was when retrieval failed.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-251A25BA", ExceptionCodeNumberPortion = "251A25BA", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToRetrieveTheAuthenticationURLForConstantContactChannel", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToRetrieveTheAuthenticationURLForConstantContactChannel()
		{
			var message = PelneRexExceptions.ConstantContact.FailedToRetrieveTheAuthenticationURLForConstantContactChannel;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-251A25BA",
				ResourceKey = "FailedToRetrieveTheAuthenticationURLForConstantContactChannel",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToRetrieveTheAuthenticationURLForConstantContactChannel", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Wraps the failure as the cause. It pairs with FailedToReTagAllCustomFormattingFunctions,
		/// which has the same shape and a separate code.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-AC4E0F57", ExceptionCodeNumberPortion = "AC4E0F57", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToSearchCustomFormattingFunctions", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToSearchCustomFormattingFunctions(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToSearchCustomFormattingFunctions;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-AC4E0F57",
				ResourceKey = "FailedToSearchCustomFormattingFunctions",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToSearchCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Wraps the upload failure as the cause. The images involved are not listed in the text.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-E72EFA33", ExceptionCodeNumberPortion = "E72EFA33", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToUploadImages", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToUploadImages(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.FailedToUploadImages;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-E72EFA33",
				ResourceKey = "FailedToUploadImages",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToUploadImages", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Combines both patterns: exception becomes the cause and arg0 fills {0}. The exception
		/// comes first in the parameter list, followed by the values to format, the same order
		/// TimeOutPeriodForTheRequestHasExpired uses.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-9FE0D550", ExceptionCodeNumberPortion = "9FE0D550", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="FailedToWriteMailMergeContentToAFileWithName", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException FailedToWriteMailMergeContentToAFileWithName(Exception exception, object arg0)
		{
			// Only arg0 goes into String.Format; the exception is not one of the format arguments,
			// so {1} in this resource text would throw FormatException.
			var message = String.Format(PelneRexExceptions.ConstantContact.FailedToWriteMailMergeContentToAFileWithName, arg0);
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-9FE0D550",
				ResourceKey = "FailedToWriteMailMergeContentToAFileWithName",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("FailedToWriteMailMergeContentToAFileWithName", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Takes one argument, placed at {0}, and no cause. It has the same shape as
		/// SendingCouldNotBeExecuted but its own code.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-79D492CE", ExceptionCodeNumberPortion = "79D492CE", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="ImportingContactsCouldNotBeExecuted", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException ImportingContactsCouldNotBeExecuted(object arg0)
		{
			var message = String.Format(PelneRexExceptions.ConstantContact.ImportingContactsCouldNotBeExecuted, arg0);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-79D492CE",
				ResourceKey = "ImportingContactsCouldNotBeExecuted",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("ImportingContactsCouldNotBeExecuted", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Takes one argument and no cause; arg0 is placed into both messages.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-592E7A7C", ExceptionCodeNumberPortion = "592E7A7C", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="ImportingContactsOnFileHasFailed", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException ImportingContactsOnFileHasFailed(object arg0)
		{
			var message = String.Format(PelneRexExceptions.ConstantContact.ImportingContactsOnFileHasFailed, arg0);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-592E7A7C",
				ResourceKey = "ImportingContactsOnFileHasFailed",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("ImportingContactsOnFileHasFailed", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Takes two arguments, filled into {0} and {1} in the same order in both cultures.
		/// Swapping them at the call site swaps them in both messages.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-8668AE1D", ExceptionCodeNumberPortion = "8668AE1D", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="ImportingContactsToListsUsingFileHasFailed", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException ImportingContactsToListsUsingFileHasFailed(object arg0, object arg1)
		{
			// With a template like "import of {0} into {1} failed", the call
			// ImportingContactsToListsUsingFileHasFailed("a.csv", "L1") produces "import of a.csv
			// into L1 failed".
			var message = String.Format(PelneRexExceptions.ConstantContact.ImportingContactsToListsUsingFileHasFailed, arg0, arg1);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-8668AE1D",
				ResourceKey = "ImportingContactsToListsUsingFileHasFailed",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("ImportingContactsToListsUsingFileHasFailed", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// No argument and no cause; whatever made the template invalid is not recorded in the
		/// instance.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-A01072CD", ExceptionCodeNumberPortion = "A01072CD", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="InvalidTemplate", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException InvalidTemplate()
		{
			var message = PelneRexExceptions.ConstantContact.InvalidTemplate;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-A01072CD",
				ResourceKey = "InvalidTemplate",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("InvalidTemplate", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// No argument and no cause. Nothing here ends any sending: the caller decides what happens
		/// after throwing it.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-3B2CC900", ExceptionCodeNumberPortion = "3B2CC900", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="MailMergeIdIsMissingSendingWillBeTerminated", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException MailMergeIdIsMissingSendingWillBeTerminated()
		{
			var message = PelneRexExceptions.ConstantContact.MailMergeIdIsMissingSendingWillBeTerminated;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-3B2CC900",
				ResourceKey = "MailMergeIdIsMissingSendingWillBeTerminated",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("MailMergeIdIsMissingSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// arg0 fills {0} in both messages, and there is no cause.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-20E7B4F3", ExceptionCodeNumberPortion = "20E7B4F3", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="MailMergeOutputForContentIsEmpty", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException MailMergeOutputForContentIsEmpty(object arg0)
		{
			var message = String.Format(PelneRexExceptions.ConstantContact.MailMergeOutputForContentIsEmpty, arg0);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-20E7B4F3",
				ResourceKey = "MailMergeOutputForContentIsEmpty",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("MailMergeOutputForContentIsEmpty", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// No argument and no cause. Like every factory here, it only builds the exception;
		/// stopping the import is left to the caller that throws it.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-B7DD05B6", ExceptionCodeNumberPortion = "B7DD05B6", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="NoContactsFoundImportingContactsToAListWillBeTerminated", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException NoContactsFoundImportingContactsToAListWillBeTerminated()
		{
			var message = PelneRexExceptions.ConstantContact.NoContactsFoundImportingContactsToAListWillBeTerminated;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-B7DD05B6",
				ResourceKey = "NoContactsFoundImportingContactsToAListWillBeTerminated",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("NoContactsFoundImportingContactsToAListWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// arg0 fills {0}, and there is no cause.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-10D9B81E", ExceptionCodeNumberPortion = "10D9B81E", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="NoEmailCampaignFileSHaveBeenGeneratedAtMailingListPath", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException NoEmailCampaignFileSHaveBeenGeneratedAtMailingListPath(object arg0)
		{
			var message = String.Format(PelneRexExceptions.ConstantContact.NoEmailCampaignFileSHaveBeenGeneratedAtMailingListPath, arg0);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-10D9B81E",
				ResourceKey = "NoEmailCampaignFileSHaveBeenGeneratedAtMailingListPath",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("NoEmailCampaignFileSHaveBeenGeneratedAtMailingListPath", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// No argument and no cause, with fixed text under its own code.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-FE636FE8", ExceptionCodeNumberPortion = "FE636FE8", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="NoTemplateHasBeenGeneratedForMailMerge", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException NoTemplateHasBeenGeneratedForMailMerge()
		{
			var message = PelneRexExceptions.ConstantContact.NoTemplateHasBeenGeneratedForMailMerge;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-FE636FE8",
				ResourceKey = "NoTemplateHasBeenGeneratedForMailMerge",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("NoTemplateHasBeenGeneratedForMailMerge", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// No argument, so the instance does not say which images were inactive.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-51EF0986", ExceptionCodeNumberPortion = "51EF0986", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="OneOrMoreImagesDonTHaveAnActiveStatus", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException OneOrMoreImagesDonTHaveAnActiveStatus()
		{
			var message = PelneRexExceptions.ConstantContact.OneOrMoreImagesDonTHaveAnActiveStatus;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-51EF0986",
				ResourceKey = "OneOrMoreImagesDonTHaveAnActiveStatus",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("OneOrMoreImagesDonTHaveAnActiveStatus", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Wraps the persistence failure as the cause, with fixed text.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-3A1E2D7B", ExceptionCodeNumberPortion = "3A1E2D7B", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="PersistingMailMergeContentHasFailed", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException PersistingMailMergeContentHasFailed(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.PersistingMailMergeContentHasFailed;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-3A1E2D7B",
				ResourceKey = "PersistingMailMergeContentHasFailed",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("PersistingMailMergeContentHasFailed", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// A validation case with no argument and no cause, like the sender and email-body checks.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-735CB9C9", ExceptionCodeNumberPortion = "735CB9C9", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="RecipientsListIDIsMissing", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException RecipientsListIDIsMissing()
		{
			var message = PelneRexExceptions.ConstantContact.RecipientsListIDIsMissing;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-735CB9C9",
				ResourceKey = "RecipientsListIDIsMissing",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("RecipientsListIDIsMissing", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Wraps the failure as the cause; the links being replaced are not part of the text.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-74011E12", ExceptionCodeNumberPortion = "74011E12", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="ReplacingHtmlHyperlinksFailed", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException ReplacingHtmlHyperlinksFailed(Exception exception)
		{
			var message = PelneRexExceptions.ConstantContact.ReplacingHtmlHyperlinksFailed;
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-74011E12",
				ResourceKey = "ReplacingHtmlHyperlinksFailed",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("ReplacingHtmlHyperlinksFailed", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// Has no argument, so the instance does not record what kind of request was received, only
		/// the fixed text.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-D5DDF914", ExceptionCodeNumberPortion = "D5DDF914", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="RequestIsNotAHttpRequest", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException RequestIsNotAHttpRequest()
		{
			var message = PelneRexExceptions.ConstantContact.RequestIsNotAHttpRequest;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-D5DDF914",
				ResourceKey = "RequestIsNotAHttpRequest",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("RequestIsNotAHttpRequest", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// A validation case with no argument. Its counterpart SenderEmailAddressIsNotVerified
		/// takes the value to show as arg0.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-69EA9567", ExceptionCodeNumberPortion = "69EA9567", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="SenderEmailAddressIsMissing", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException SenderEmailAddressIsMissing()
		{
			var message = PelneRexExceptions.ConstantContact.SenderEmailAddressIsMissing;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-69EA9567",
				ResourceKey = "SenderEmailAddressIsMissing",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("SenderEmailAddressIsMissing", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// arg0 is placed into both messages at {0}, and there is no cause.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-488842C4", ExceptionCodeNumberPortion = "488842C4", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="SenderEmailAddressIsNotVerified", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException SenderEmailAddressIsNotVerified(object arg0)
		{
			var message = String.Format(PelneRexExceptions.ConstantContact.SenderEmailAddressIsNotVerified, arg0);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-488842C4",
				ResourceKey = "SenderEmailAddressIsNotVerified",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("SenderEmailAddressIsNotVerified", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// A validation case with no argument and no cause, sitting alongside the other sender
		/// checks.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-766E30D0", ExceptionCodeNumberPortion = "766E30D0", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="SenderNameIsMissing", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException SenderNameIsMissing()
		{
			var message = PelneRexExceptions.ConstantContact.SenderNameIsMissing;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-766E30D0",
				ResourceKey = "SenderNameIsMissing",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("SenderNameIsMissing", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// arg0 fills {0}, and there is no cause. Same shape as ImportingContactsCouldNotBeExecuted
		/// with a separate code.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-B8846A9A", ExceptionCodeNumberPortion = "B8846A9A", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="SendingCouldNotBeExecuted", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException SendingCouldNotBeExecuted(object arg0)
		{
			var message = String.Format(PelneRexExceptions.ConstantContact.SendingCouldNotBeExecuted, arg0);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-B8846A9A",
				ResourceKey = "SendingCouldNotBeExecuted",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("SendingCouldNotBeExecuted", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// arg0 fills {0}. It pairs with DeveloperInactiveCheckIfAPIKeyIsCorrect in shape: one
		/// argument and no cause.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-BA7C85EB", ExceptionCodeNumberPortion = "BA7C85EB", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="ServiceNotFoundPleaseCheckIfBaseURLIsCorrect", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException ServiceNotFoundPleaseCheckIfBaseURLIsCorrect(object arg0)
		{
			var message = String.Format(PelneRexExceptions.ConstantContact.ServiceNotFoundPleaseCheckIfBaseURLIsCorrect, arg0);
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-BA7C85EB",
				ResourceKey = "ServiceNotFoundPleaseCheckIfBaseURLIsCorrect",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("ServiceNotFoundPleaseCheckIfBaseURLIsCorrect", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// No argument and no cause. It has a separate code from
		/// NoTemplateHasBeenGeneratedForMailMerge although both concern the mail-merge template.
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-510E6E2F", ExceptionCodeNumberPortion = "510E6E2F", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="TemplateForMailMergeCouldNotBeFound", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException TemplateForMailMergeCouldNotBeFound()
		{
			var message = PelneRexExceptions.ConstantContact.TemplateForMailMergeCouldNotBeFound;
			var ex = new ConstantContactPelneRexException((message))
			{
				ExceptionCode = "Plugins-ConstantContact-510E6E2F",
				ResourceKey = "TemplateForMailMergeCouldNotBeFound",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = PelneRexExceptions.ConstantContact.ResourceManager.GetString("TemplateForMailMergeCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
			}
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	
		/// <summary>
		/// The only factory with a cause and two format arguments. exception becomes the cause
		/// while arg0 and arg1 fill {0} and {1}. With a template "request to {0} timed out after
		/// {1} s", passing "contacts" and 30 yields "request to contacts timed out after 30 s".
		/// </summary>
		[ExceptionDisplay(ExceptionCode = "Plugins-ConstantContact-1DA58ECE", ExceptionCodeNumberPortion = "1DA58ECE", ResourceGroupName = "Plugins", ResourceFileName = "ConstantContact", ResourceKey="TimeOutPeriodForTheRequestHasExpired", ExceptionClassName = "ConstantContactPelneRexException")]
		public static ConstantContactPelneRexException TimeOutPeriodForTheRequestHasExpired(Exception exception, object arg0, object arg1)
		{
			// The two arguments are formatted in the same order as the parameters; the exception
			// is never passed to String.Format.
			var message = String.Format(PelneRexExceptions.ConstantContact.TimeOutPeriodForTheRequestHasExpired, arg0, arg1);
			var ex = new ConstantContactPelneRexException((message), exception)
			{
				ExceptionCode = "Plugins-ConstantContact-1DA58ECE",
				ResourceKey = "TimeOutPeriodForTheRequestHasExpired",
				ResourceFileName = "ConstantContact",
				ResourceGroupName = "Plugins",
			};
			// When Culture is invariant, InvariantMessage is not set here at all, not even to the
			// text already formatted above.
			if (!PelneRexExceptions.ConstantContact.Culture.IsInvariantUICulture())
			{
				ex.InvariantMessage = String.Format(PelneRexExceptions.ConstantContact.ResourceManager.GetString("TimeOutPeriodForTheRequestHasExpired", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
			}
			// The instance is returned, not thrown, so a caller must write throw in front of this
			// factory's call for it to take effect.
			return ex.AddMetadata<ConstantContactPelneRexException>();
		}
	}
}
