/*
 * Creates the exceptions the queue plugin raises toward users. The constructors stamp the
 * "AzureQueue" resource file, the "Plugins" group, the generic "DynamicMessage" key and the
 * 0000000 code. The two WithMessage factories only wrap text from the caller and do no resource
 * lookup of their own.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Localization;

namespace PelneRex.Plugins.Exceptions
{
	public class AzureQueueUserException : UserException
	{
		public AzureQueueUserException() : base()
		{
			this.ResourceFileName = "AzureQueue";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureQueue-0000000";
		}

		public AzureQueueUserException(string message) : base(message)
		{
			this.ResourceFileName = "AzureQueue";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureQueue-0000000";
		}

		/// <summary>
		/// Same defaults as the other constructors, and the inner exception is forwarded to the
		/// base.
		/// </summary>
		public AzureQueueUserException(string message, System.Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "AzureQueue";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureQueue-0000000";
		}

		/// <summary>
		/// The caller's message is used as given and the code stays the constructor default.
		/// </summary>
		[ExceptionDisplay(@"Plugins-AzureQueue-0000000", @"0000000", @"Plugins", @"AzureQueue", @"WithMessage", @"AzureQueueUserException")]
		public static AzureQueueUserException WithMessage(string message)
		{
			return new AzureQueueUserException(message).AddMetadata<AzureQueueUserException>();
		}

		/// <summary>
		/// Like the overload above, but it also keeps the exception that caused the failure.
		/// </summary>
		public static AzureQueueUserException WithMessage(string message, System.Exception exception)
		{
			return new AzureQueueUserException(message, exception).AddMetadata<AzureQueueUserException>();
		}

	}
}
