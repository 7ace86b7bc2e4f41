/*
 * Creates the exceptions the Bitly plugin raises toward users. All three constructors stamp
 * "Bitly" and "Plugins" with the "DynamicMessage" key and the 0000000 code. The two WithMessage
 * factories wrap caller text under those defaults.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Localization;

namespace PelneRex.Plugins.Exceptions
{
	public class BitlyUserException : UserException
	{
		public BitlyUserException() : base()
		{
			this.ResourceFileName = "Bitly";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-Bitly-0000000";
		}

		public BitlyUserException(string message) : base(message)
		{
			this.ResourceFileName = "Bitly";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-Bitly-0000000";
		}

		/// <summary>
		/// This forwards the inner exception and sets the same four values as the other
		/// constructors.
		/// </summary>
		public BitlyUserException(string message, System.Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "Bitly";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-Bitly-0000000";
		}

		/// <summary>
		/// There is no resource lookup; the text is the caller's.
		/// </summary>
		[ExceptionDisplay(@"Plugins-Bitly-0000000", @"0000000", @"Plugins", @"Bitly", @"WithMessage", @"BitlyUserException")]
		public static BitlyUserException WithMessage(string message)
		{
			return new BitlyUserException(message).AddMetadata<BitlyUserException>();
		}

		/// <summary>
		/// This overload also keeps the exception that caused the failure.
		/// </summary>
		public static BitlyUserException WithMessage(string message, System.Exception exception)
		{
			return new BitlyUserException(message, exception).AddMetadata<BitlyUserException>();
		}

	}
}
