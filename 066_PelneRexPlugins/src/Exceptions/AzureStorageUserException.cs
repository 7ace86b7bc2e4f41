/*
 * Creates the exceptions the storage plugin raises toward users. The constructors stamp
 * "AzureStorage" and "Plugins" along with the "DynamicMessage" key and the 0000000 code.
 * WithMessage wraps caller text under those defaults. FailedToUploadFile instead loads a fixed
 * resource message, replaces key and code, and records invariant text when the resource culture
 * differs.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Localization;

namespace PelneRex.Plugins.Exceptions
{
	public class AzureStorageUserException : UserException
	{
		public AzureStorageUserException() : base()
		{
			this.ResourceFileName = "AzureStorage";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureStorage-0000000";
		}

		public AzureStorageUserException(string message) : base(message)
		{
			this.ResourceFileName = "AzureStorage";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureStorage-0000000";
		}

		/// <summary>
		/// This forwards the inner exception and sets the same four defaults.
		/// </summary>
		public AzureStorageUserException(string message, System.Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "AzureStorage";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzureStorage-0000000";
		}

		[ExceptionDisplay(@"Plugins-AzureStorage-0000000", @"0000000", @"Plugins", @"AzureStorage", @"WithMessage", @"AzureStorageUserException")]
		public static AzureStorageUserException WithMessage(string message)
		{
			return new AzureStorageUserException(message).AddMetadata<AzureStorageUserException>();
		}

		public static AzureStorageUserException WithMessage(string message, System.Exception exception)
		{
			return new AzureStorageUserException(message, exception).AddMetadata<AzureStorageUserException>();
		}

		/// <summary>
		/// This takes no inner exception, so a caught cause would have to go through
		/// WithMessage(string, Exception) instead.
		/// </summary>
		[ExceptionDisplay(@"Plugins-AzureStorage-A2A3C4ED", @"A2A3C4ED", @"Plugins", @"AzureStorage", @"FailedToUploadFile", @"AzureStorageUserException")]
		public static AzureStorageUserException FailedToUploadFile()
		{
			var messageInvariant = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzureStorage.FailedToUploadFile;
			// The initializer runs after the constructor and replaces the DynamicMessage key and
			// default code with the upload-specific ones.
			var exception2 = new AzureStorageUserException(messageInvariant) {ExceptionCode = @"Plugins-AzureStorage-A2A3C4ED", ResourceKey = "FailedToUploadFile", ResourceFileName = "AzureStorage", ResourceGroupName = "Plugins"} ;
			// InvariantMessage is filled from the invariant culture only when the resource culture
			// is not invariant.
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzureStorage.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzureStorage.ResourceManager.GetString("FailedToUploadFile", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception2.AddMetadata<AzureStorageUserException>();
		}

	}
}
