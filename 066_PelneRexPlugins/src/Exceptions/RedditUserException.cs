/*
 * Provides Reddit plugin user exceptions in two forms. WithMessage wraps text supplied by the
 * caller, and two resource-backed factories cover an invalid URL and rejected credentials. The
 * constructors set the DynamicMessage key and the zero code. Each named factory overwrites them
 * with its own key and code, attaches the invariant text and passes the result through
 * AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
	public class RedditUserException : UserException
	{
		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RedditUserException() : base()
		{
			// Every constructor applies these values, so an exception built with new keeps the
			// generic identity unless a caller or factory overrides it. The properties are
			// settable, as the initializers below show.
			ResourceFileName = "Reddit";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Reddit-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RedditUserException(string message) : base(message)
		{
			ResourceFileName = "Reddit";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Reddit-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RedditUserException(string message, Exception inner) : base(message, inner)
		{
			ResourceFileName = "Reddit";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Reddit-0000000";
		}

		[ExceptionDisplay("Plugins-Reddit-0000000", "0000000", "Plugins", "Reddit", "WithMessage", "RedditUserException")]
		public static new RedditUserException WithMessage(string message)
		{
			return new RedditUserException(message).AddMetadata();
		}

		/// <summary>
		/// The inner exception is passed to the base constructor, so handlers can reach it as
		/// InnerException.
		/// </summary>
		public static new RedditUserException WithMessage(string message, Exception exception)
		{
			return new RedditUserException(message, exception).AddMetadata();
		}

		[ExceptionDisplay("Plugins-Reddit-DCD68902", "DCD68902", "Plugins", "Reddit", "InvalidUrl", "RedditUserException")]
		public static RedditUserException InvalidUrl()
		{
			// Neither Reddit factory takes arguments, so the message is the resource text as it
			// stands.
			string message = UserExceptions.Reddit.InvalidUrl;
			RedditUserException result = new RedditUserException(message)
			{
				ExceptionCode = "Plugins-Reddit-DCD68902",
				ResourceKey = "InvalidUrl",
				ResourceFileName = "Reddit",
				ResourceGroupName = "Plugins"
			};
			// ResourceKey above and the GetString key below name the same entry, so the localized
			// and invariant texts are two cultures of one message.
			if (!UserExceptions.Reddit.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = UserExceptions.Reddit.ResourceManager.GetString("InvalidUrl", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result.AddMetadata();
		}

		[ExceptionDisplay("Plugins-Reddit-705D1100", "705D1100", "Plugins", "Reddit", "ProvidedCredentialsAreNotValid", "RedditUserException")]
		public static RedditUserException ProvidedCredentialsAreNotValid()
		{
			string message = UserExceptions.Reddit.ProvidedCredentialsAreNotValid;
			RedditUserException result = new RedditUserException(message)
			{
				ExceptionCode = "Plugins-Reddit-705D1100",
				ResourceKey = "ProvidedCredentialsAreNotValid",
				ResourceFileName = "Reddit",
				ResourceGroupName = "Plugins"
			};
			if (!UserExceptions.Reddit.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = UserExceptions.Reddit.ResourceManager.GetString("ProvidedCredentialsAreNotValid", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result.AddMetadata();
		}
	}
}
