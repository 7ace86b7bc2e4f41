/*
 * Defines the RSS plugin's user exception, whose constructors apply the generic DynamicMessage key
 * and the Plugins-RSS-0000000 code. The WithMessage overloads wrap text supplied by the caller.
 * RSSTemplateIsNotProvided builds a fixed, resource-backed message under its own code and key, and
 * overrides the constructor defaults through an object initializer.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
	public class RSSUserException : UserException
	{
		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RSSUserException() : base()
		{
			ResourceFileName = "RSS";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-RSS-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RSSUserException(string message) : base(message)
		{
			ResourceFileName = "RSS";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-RSS-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RSSUserException(string message, Exception inner) : base(message, inner)
		{
			ResourceFileName = "RSS";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-RSS-0000000";
		}

		[ExceptionDisplay("Plugins-RSS-0000000", "0000000", "Plugins", "RSS", "WithMessage", "RSSUserException")]
		public static new RSSUserException WithMessage(string message)
		{
			return new RSSUserException(message).AddMetadata();
		}

		public static new RSSUserException WithMessage(string message, Exception exception)
		{
			return new RSSUserException(message, exception).AddMetadata();
		}

		[ExceptionDisplay("Plugins-RSS-814330BA", "814330BA", "Plugins", "RSS", "RSSTemplateIsNotProvided", "RSSUserException")]
		public static RSSUserException RSSTemplateIsNotProvided()
		{
			// The text depends on UserExceptions.RSS.Culture, which the check below also tests; no
			// arguments are formatted into it.
			string message = UserExceptions.RSS.RSSTemplateIsNotProvided;
			RSSUserException result = new RSSUserException(message)
			{
				ExceptionCode = "Plugins-RSS-814330BA",
				ResourceKey = "RSSTemplateIsNotProvided",
				ResourceFileName = "RSS",
				ResourceGroupName = "Plugins"
			};
			// Only a non-invariant culture needs a separate untranslated copy of the message kept
			// next to the localized one.
			if (!UserExceptions.RSS.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = UserExceptions.RSS.ResourceManager.GetString("RSSTemplateIsNotProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs after the identity fields and InvariantMessage have been set, so
			// whatever it reads has its final value.
			return result.AddMetadata();
		}
	}
}
