/*
 * Creates the exceptions for the GooglePubSub plugin area as PelneRexException subclasses. The
 * three constructors stamp identical GooglePubSub defaults with the DynamicMessage key. The
 * WithMessage factories keep those defaults and only carry caller text and an optional inner
 * exception. The connector-failure factory swaps in its own code and key, reads its message from
 * the GooglePubSub resource class, and may also store an invariant-culture copy, then hands the
 * instance to AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

#pragma warning disable CS8669 // The annotation for nullable reference types should only be used in code within a '#nullable' annotations context

namespace PelneRex.Plugins.Exceptions
{
	public class GooglePubSubPelneRexException : PelneRexException
	{
		/// <summary>
		/// All three constructors assign the same four values after the base constructor has run,
		/// so a directly constructed instance reports the generic code.
		/// </summary>
		public GooglePubSubPelneRexException() : base()
		{
			this.ResourceFileName = "GooglePubSub";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-GooglePubSub-0000000";
		}

		public GooglePubSubPelneRexException(string message) : base(message)
		{
			this.ResourceFileName = "GooglePubSub";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-GooglePubSub-0000000";
		}

		public GooglePubSubPelneRexException(string message, Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "GooglePubSub";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-GooglePubSub-0000000";
		}

		[ExceptionDisplay("Plugins-GooglePubSub-0000000", "0000000", "Plugins", "GooglePubSub", "WithMessage", "GooglePubSubPelneRexException")]
		public static GooglePubSubPelneRexException WithMessage(string message)
		{
			return new GooglePubSubPelneRexException(message).AddMetadata<GooglePubSubPelneRexException>();
		}

		/// <summary>
		/// This overload keeps the inner exception as InnerException through the base constructor;
		/// its text still comes from the caller, so the key stays DynamicMessage.
		/// </summary>
		public static GooglePubSubPelneRexException WithMessage(string message, Exception exception)
		{
			return new GooglePubSubPelneRexException(message, exception).AddMetadata<GooglePubSubPelneRexException>();
		}

		[ExceptionDisplay("Plugins-GooglePubSub-92CBD485", "92CBD485", "Plugins", "GooglePubSub", "FailedToCreateNewGooglePubSubConnector", "GooglePubSubPelneRexException")]
		public static GooglePubSubPelneRexException FailedToCreateNewGooglePubSubConnector(Exception exception)
		{
			// The caught exception is passed in as the inner exception while Message comes from
			// the resource, so the original failure is kept alongside localized text.
			var __result = new GooglePubSubPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.GooglePubSub.FailedToCreateNewGooglePubSubConnector, exception) { ExceptionCode = "Plugins-GooglePubSub-92CBD485", ResourceKey = "FailedToCreateNewGooglePubSubConnector", ResourceFileName = "GooglePubSub", ResourceGroupName = "Plugins" };
			// The second lookup only happens for a non-invariant resource culture, which avoids a
			// repeated read when the texts would match.
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.GooglePubSub.Culture))
			{
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.GooglePubSub.ResourceManager.GetString("FailedToCreateNewGooglePubSubConnector", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The code, key and invariant text are all set before AddMetadata runs.
			return __result.AddMetadata<GooglePubSubPelneRexException>();
		}
	}
}
