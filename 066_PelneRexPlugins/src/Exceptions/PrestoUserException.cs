/*
 * Builds localized, user-facing exceptions for the Presto plugin, each tagged with a resource
 * file, group, key and exception code that identify its message. The constructors apply the
 * generic DynamicMessage key and the all-zero code suffix. The static factories then replace those
 * values through object initializers, which run after the constructor body. Each factory reads its
 * text from the UserExceptions.Presto resources, records the untranslated text in InvariantMessage
 * when the resource culture is not invariant, and returns the result of AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
	public class PrestoUserException : UserException
	{
		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public PrestoUserException() : base()
		{
			// These defaults are shared by all three constructors, so a bare or message-only
			// exception is reported under the DynamicMessage key, with no resource entry behind
			// its text.
			ResourceFileName = "Presto";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Presto-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public PrestoUserException(string message) : base(message)
		{
			ResourceFileName = "Presto";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Presto-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public PrestoUserException(string message, Exception inner) : base(message, inner)
		{
			ResourceFileName = "Presto";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Presto-0000000";
		}

		/// <summary>
		/// The attribute repeats the code, code suffix, group, file and key that the method
		/// assigns, so the two must be changed together. The new modifier hides the base
		/// WithMessage, so callers get the Presto type back.
		/// </summary>
		[ExceptionDisplay("Plugins-Presto-0000000", "0000000", "Plugins", "Presto", "WithMessage", "PrestoUserException")]
		public static new PrestoUserException WithMessage(string message)
		{
			return new PrestoUserException(message).AddMetadata();
		}

		public static new PrestoUserException WithMessage(string message, Exception exception)
		{
			return new PrestoUserException(message, exception).AddMetadata();
		}

		[ExceptionDisplay("Plugins-Presto-478E9261", "478E9261", "Plugins", "Presto", "AttributeTypeDoesNotSupportGettingValues", "PrestoUserException")]
		public static PrestoUserException AttributeTypeDoesNotSupportGettingValues(object arg0)
		{
			// arg0 fills the resource text's placeholder; a null arg0 formats as an empty string.
			string message = String.Format(UserExceptions.Presto.AttributeTypeDoesNotSupportGettingValues, arg0);
			PrestoUserException result = new PrestoUserException(message)
			{
				ExceptionCode = "Plugins-Presto-478E9261",
				ResourceKey = "AttributeTypeDoesNotSupportGettingValues",
				ResourceFileName = "Presto",
				ResourceGroupName = "Plugins"
			};
			// When the resources already use the invariant culture, the localized and untranslated
			// texts are the same, so InvariantMessage is not assigned here.
			if (!UserExceptions.Presto.Culture.IsInvariantUICulture())
			{
				// GetString with the invariant culture is used to obtain the untranslated text,
				// formatted with the same argument as the message.
				result.InvariantMessage = String.Format(UserExceptions.Presto.ResourceManager.GetString("AttributeTypeDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return result.AddMetadata();
		}

		[ExceptionDisplay("Plugins-Presto-B7BE06B4", "B7BE06B4", "Plugins", "Presto", "ThisAttributeComparisonIsNotCurrentlySupported", "PrestoUserException")]
		public static PrestoUserException ThisAttributeComparisonIsNotCurrentlySupported()
		{
			string message = UserExceptions.Presto.ThisAttributeComparisonIsNotCurrentlySupported;
			PrestoUserException result = new PrestoUserException(message)
			{
				ExceptionCode = "Plugins-Presto-B7BE06B4",
				ResourceKey = "ThisAttributeComparisonIsNotCurrentlySupported",
				ResourceFileName = "Presto",
				ResourceGroupName = "Plugins"
			};
			if (!UserExceptions.Presto.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = UserExceptions.Presto.ResourceManager.GetString("ThisAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result.AddMetadata();
		}
	}
}
