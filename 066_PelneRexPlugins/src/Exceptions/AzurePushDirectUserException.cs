/*
 * Creates the exceptions that the push-direct plugin raises toward users. Each constructor sets
 * the same four localization fields: resource file, resource group, the generic "DynamicMessage"
 * key and the 0000000 code. The static factories then either wrap text from the caller under those
 * defaults or load a fixed resource string and override the key and code. Every factory returns
 * the instance produced by AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Localization;

namespace PelneRex.Plugins.Exceptions
{
	public class AzurePushDirectUserException : UserException
	{
		/// <summary>
		/// The three constructors differ only in what they forward to the base. Each assigns the
		/// same defaults, so a changed or added default has to be written into all three.
		/// </summary>
		public AzurePushDirectUserException() : base()
		{
			this.ResourceFileName = "AzurePushDirect";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzurePushDirect-0000000";
		}

		public AzurePushDirectUserException(string message) : base(message)
		{
			this.ResourceFileName = "AzurePushDirect";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzurePushDirect-0000000";
		}

		public AzurePushDirectUserException(string message, System.Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "AzurePushDirect";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-AzurePushDirect-0000000";
		}

		/// <summary>
		/// The attribute arguments repeat the full code, its suffix, group, file, method and type
		/// names. They should match what the method assigns.
		/// </summary>
		[ExceptionDisplay(@"Plugins-AzurePushDirect-0000000", @"0000000", @"Plugins", @"AzurePushDirect", @"WithMessage", @"AzurePushDirectUserException")]
		public static AzurePushDirectUserException WithMessage(string message)
		{
			return new AzurePushDirectUserException(message).AddMetadata<AzurePushDirectUserException>();
		}

		public static AzurePushDirectUserException WithMessage(string message, System.Exception exception)
		{
			return new AzurePushDirectUserException(message, exception).AddMetadata<AzurePushDirectUserException>();
		}

		[ExceptionDisplay(@"Plugins-AzurePushDirect-5B00DCDE", @"5B00DCDE", @"Plugins", @"AzurePushDirect", @"FailedToPreviewMessageContent", @"AzurePushDirectUserException")]
		public static AzurePushDirectUserException FailedToPreviewMessageContent(System.Exception @exception)
		{
			var messageInvariant = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePushDirect.FailedToPreviewMessageContent;
			// The object initializer runs after the constructor body, so its ExceptionCode and
			// ResourceKey replace the DynamicMessage defaults. The exception passed in becomes
			// InnerException.
			var exception2 = new AzurePushDirectUserException(messageInvariant, @exception) {ExceptionCode = @"Plugins-AzurePushDirect-5B00DCDE", ResourceKey = "FailedToPreviewMessageContent", ResourceFileName = "AzurePushDirect", ResourceGroupName = "Plugins"} ;
			// A second lookup under InvariantCulture fills InvariantMessage only when the resource
			// culture is not invariant. Otherwise this method leaves InvariantMessage as the base
			// set it.
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePushDirect.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePushDirect.ResourceManager.GetString("FailedToPreviewMessageContent", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception2.AddMetadata<AzurePushDirectUserException>();
		}

		[ExceptionDisplay(@"Plugins-AzurePushDirect-CA805736", @"CA805736", @"Plugins", @"AzurePushDirect", @"NoRecipientAddressHasBeenConfigured", @"AzurePushDirectUserException")]
		public static AzurePushDirectUserException NoRecipientAddressHasBeenConfigured()
		{
			// This takes no argument, so no inner exception is attached.
			var messageInvariant = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePushDirect.NoRecipientAddressHasBeenConfigured;
			var exception2 = new AzurePushDirectUserException(messageInvariant) {ExceptionCode = @"Plugins-AzurePushDirect-CA805736", ResourceKey = "NoRecipientAddressHasBeenConfigured", ResourceFileName = "AzurePushDirect", ResourceGroupName = "Plugins"} ;
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePushDirect.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePushDirect.ResourceManager.GetString("NoRecipientAddressHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception2.AddMetadata<AzurePushDirectUserException>();
		}

	}
}
