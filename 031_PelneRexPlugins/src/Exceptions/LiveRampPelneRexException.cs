/*
 * Defines the LiveRamp plugin-area exceptions on top of PelneRexException. Each case has its own
 * static factory that overrides the constructor defaults with a distinct code and resource key.
 * They follow the same path: read the message from the LiveRamp resource class, optionally fill
 * InvariantMessage from the invariant culture, then return through AddMetadata. Factories taking
 * an Exception attach it as the inner exception, and one factory formats a caller value into its
 * text. The parameterless factories carry only resource text.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

#pragma warning disable CS8669 // The annotation for nullable reference types should only be used in code within a '#nullable' annotations context

namespace PelneRex.Plugins.Exceptions
{
	public class LiveRampPelneRexException : PelneRexException
	{
		/// <summary>
		/// All three constructors assign identical LiveRamp defaults after the base constructor,
		/// and every factory below replaces ExceptionCode and ResourceKey again.
		/// </summary>
		public LiveRampPelneRexException() : base()
		{
			this.ResourceFileName = "LiveRamp";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-LiveRamp-0000000";
		}

		public LiveRampPelneRexException(string message) : base(message)
		{
			this.ResourceFileName = "LiveRamp";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-LiveRamp-0000000";
		}

		public LiveRampPelneRexException(string message, Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "LiveRamp";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-LiveRamp-0000000";
		}

		/// <summary>
		/// The WithMessage code is the same value the constructors assign, so instances from
		/// WithMessage and direct construction cannot be told apart by code.
		/// </summary>
		[ExceptionDisplay("Plugins-LiveRamp-0000000", "0000000", "Plugins", "LiveRamp", "WithMessage", "LiveRampPelneRexException")]
		public static LiveRampPelneRexException WithMessage(string message)
		{
			return new LiveRampPelneRexException(message).AddMetadata<LiveRampPelneRexException>();
		}

		/// <summary>
		/// Caller text and inner exception go to the base constructor unchanged; no resource lookup
		/// or InvariantMessage is involved.
		/// </summary>
		public static LiveRampPelneRexException WithMessage(string message, Exception exception)
		{
			return new LiveRampPelneRexException(message, exception).AddMetadata<LiveRampPelneRexException>();
		}

		/// <summary>
		/// This is the only LiveRamp factory that formats a value into its text, and it takes no
		/// inner exception.
		/// </summary>
		[ExceptionDisplay("Plugins-LiveRamp-E876E870", "E876E870", "Plugins", "LiveRamp", "DistributeSegmentToDestinationAccountWasRequestedButReturnedAnError", "LiveRampPelneRexException")]
		public static LiveRampPelneRexException DistributeSegmentToDestinationAccountWasRequestedButReturnedAnError(object arg0)
		{
			// arg0 fills any placeholder in the resource text; for a text like "Error: {0}" and
			// arg0 = "timeout", Message becomes "Error: timeout". A missing placeholder leaves
			// arg0 out, and a placeholder index above 0 makes string.Format throw FormatException.
			var __result = new LiveRampPelneRexException(string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.DistributeSegmentToDestinationAccountWasRequestedButReturnedAnError, arg0)) { ExceptionCode = "Plugins-LiveRamp-E876E870", ResourceKey = "DistributeSegmentToDestinationAccountWasRequestedButReturnedAnError", ResourceFileName = "LiveRamp", ResourceGroupName = "Plugins" };
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.Culture))
			{
				// The invariant template is formatted with the same arg0, so both messages carry
				// the same inserted value; a null template from GetString makes string.Format
				// throw.
				__result.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.ResourceManager.GetString("DistributeSegmentToDestinationAccountWasRequestedButReturnedAnError", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return __result.AddMetadata<LiveRampPelneRexException>();
		}

		/// <summary>
		/// Unlike the error variant above, this factory takes no arguments, so no returned value is
		/// included in the message.
		/// </summary>
		[ExceptionDisplay("Plugins-LiveRamp-419D447C", "419D447C", "Plugins", "LiveRamp", "DistributeSegmentToDestinationAccountWasRequestedButReturnedZeroValue", "LiveRampPelneRexException")]
		public static LiveRampPelneRexException DistributeSegmentToDestinationAccountWasRequestedButReturnedZeroValue()
		{
			var __result = new LiveRampPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.DistributeSegmentToDestinationAccountWasRequestedButReturnedZeroValue) { ExceptionCode = "Plugins-LiveRamp-419D447C", ResourceKey = "DistributeSegmentToDestinationAccountWasRequestedButReturnedZeroValue", ResourceFileName = "LiveRamp", ResourceGroupName = "Plugins" };
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.Culture))
			{
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.ResourceManager.GetString("DistributeSegmentToDestinationAccountWasRequestedButReturnedZeroValue", System.Globalization.CultureInfo.InvariantCulture);
			}
			return __result.AddMetadata<LiveRampPelneRexException>();
		}

		/// <summary>
		/// From here on, each factory that takes an Exception passes it to the two-argument
		/// constructor, so the original failure stays available as InnerException.
		/// </summary>
		[ExceptionDisplay("Plugins-LiveRamp-BCDE6208", "BCDE6208", "Plugins", "LiveRamp", "FailedToAddSegmentToDestinationAccount", "LiveRampPelneRexException")]
		public static LiveRampPelneRexException FailedToAddSegmentToDestinationAccount(Exception exception)
		{
			// The key in the initializer and the resource property name are the same string, which
			// keeps ResourceKey pointing at the entry Message was read from.
			var __result = new LiveRampPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.FailedToAddSegmentToDestinationAccount, exception) { ExceptionCode = "Plugins-LiveRamp-BCDE6208", ResourceKey = "FailedToAddSegmentToDestinationAccount", ResourceFileName = "LiveRamp", ResourceGroupName = "Plugins" };
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.Culture))
			{
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.ResourceManager.GetString("FailedToAddSegmentToDestinationAccount", System.Globalization.CultureInfo.InvariantCulture);
			}
			return __result.AddMetadata<LiveRampPelneRexException>();
		}

		/// <summary>
		/// The attribute arguments repeat the code, its suffix, the group, file and key from the
		/// initializer; these must stay aligned with the body.
		/// </summary>
		[ExceptionDisplay("Plugins-LiveRamp-4A5E8452", "4A5E8452", "Plugins", "LiveRamp", "FailedToCreateANewChannelLiveRampChannelObject", "LiveRampPelneRexException")]
		public static LiveRampPelneRexException FailedToCreateANewChannelLiveRampChannelObject(Exception exception)
		{
			// Message comes from the resource, not from the inner exception, so the inner
			// exception's own text appears only through InnerException.
			var __result = new LiveRampPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.FailedToCreateANewChannelLiveRampChannelObject, exception) { ExceptionCode = "Plugins-LiveRamp-4A5E8452", ResourceKey = "FailedToCreateANewChannelLiveRampChannelObject", ResourceFileName = "LiveRamp", ResourceGroupName = "Plugins" };
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.Culture))
			{
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.ResourceManager.GetString("FailedToCreateANewChannelLiveRampChannelObject", System.Globalization.CultureInfo.InvariantCulture);
			}
			return __result.AddMetadata<LiveRampPelneRexException>();
		}

		/// <summary>
		/// This code suffix has seven characters while its neighbours have eight, and the attribute
		/// and initializer use exactly the same string.
		/// </summary>
		[ExceptionDisplay("Plugins-LiveRamp-1736862", "1736862", "Plugins", "LiveRamp", "FailedToFetchDestinationAccounts", "LiveRampPelneRexException")]
		public static LiveRampPelneRexException FailedToFetchDestinationAccounts(Exception exception)
		{
			// The same pattern applies: localized resource text, the inner exception attached, and
			// the initializer values replacing the constructor defaults.
			var __result = new LiveRampPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.FailedToFetchDestinationAccounts, exception) { ExceptionCode = "Plugins-LiveRamp-1736862", ResourceKey = "FailedToFetchDestinationAccounts", ResourceFileName = "LiveRamp", ResourceGroupName = "Plugins" };
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.Culture))
			{
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.ResourceManager.GetString("FailedToFetchDestinationAccounts", System.Globalization.CultureInfo.InvariantCulture);
			}
			return __result.AddMetadata<LiveRampPelneRexException>();
		}

		/// <summary>
		/// The attribute's suffix argument must equal the tail of the code string, here 6A546630 in
		/// both.
		/// </summary>
		[ExceptionDisplay("Plugins-LiveRamp-6A546630", "6A546630", "Plugins", "LiveRamp", "FailedToPerformLiveRampPreExecutionInitialization", "LiveRampPelneRexException")]
		public static LiveRampPelneRexException FailedToPerformLiveRampPreExecutionInitialization(Exception exception)
		{
			// The inner exception passed in is the only failure detail stored; the message text is
			// fixed per culture.
			var __result = new LiveRampPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.FailedToPerformLiveRampPreExecutionInitialization, exception) { ExceptionCode = "Plugins-LiveRamp-6A546630", ResourceKey = "FailedToPerformLiveRampPreExecutionInitialization", ResourceFileName = "LiveRamp", ResourceGroupName = "Plugins" };
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.Culture))
			{
				// GetString uses InvariantCulture, so this text is independent of the resource
				// class's Culture setting.
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.ResourceManager.GetString("FailedToPerformLiveRampPreExecutionInitialization", System.Globalization.CultureInfo.InvariantCulture);
			}
			return __result.AddMetadata<LiveRampPelneRexException>();
		}

		/// <summary>
		/// This factory follows the same inner-exception pattern as the other failure factories in
		/// this class.
		/// </summary>
		[ExceptionDisplay("Plugins-LiveRamp-45DEEB5A", "45DEEB5A", "Plugins", "LiveRamp", "FailedToPerformSegmentLookup", "LiveRampPelneRexException")]
		public static LiveRampPelneRexException FailedToPerformSegmentLookup(Exception exception)
		{
			// The resource property is read once for Message; the invariant lookup below is a
			// separate read that happens only when needed.
			var __result = new LiveRampPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.FailedToPerformSegmentLookup, exception) { ExceptionCode = "Plugins-LiveRamp-45DEEB5A", ResourceKey = "FailedToPerformSegmentLookup", ResourceFileName = "LiveRamp", ResourceGroupName = "Plugins" };
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.Culture))
			{
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.ResourceManager.GetString("FailedToPerformSegmentLookup", System.Globalization.CultureInfo.InvariantCulture);
			}
			return __result.AddMetadata<LiveRampPelneRexException>();
		}

		/// <summary>
		/// The code, key and attribute values for this case all use the same name,
		/// FailedToRemoveTheAttributes.
		/// </summary>
		[ExceptionDisplay("Plugins-LiveRamp-BC885EA8", "BC885EA8", "Plugins", "LiveRamp", "FailedToRemoveTheAttributes", "LiveRampPelneRexException")]
		public static LiveRampPelneRexException FailedToRemoveTheAttributes(Exception exception)
		{
			// The initializer sets all four properties again, including ResourceFileName and
			// ResourceGroupName, even though they equal the constructor defaults.
			var __result = new LiveRampPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.FailedToRemoveTheAttributes, exception) { ExceptionCode = "Plugins-LiveRamp-BC885EA8", ResourceKey = "FailedToRemoveTheAttributes", ResourceFileName = "LiveRamp", ResourceGroupName = "Plugins" };
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.Culture))
			{
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.ResourceManager.GetString("FailedToRemoveTheAttributes", System.Globalization.CultureInfo.InvariantCulture);
			}
			return __result.AddMetadata<LiveRampPelneRexException>();
		}

		/// <summary>
		/// This factory takes no parameters, so it carries neither an inner exception nor a
		/// formatted value.
		/// </summary>
		[ExceptionDisplay("Plugins-LiveRamp-7CAB2C66", "7CAB2C66", "Plugins", "LiveRamp", "NoLiveRampSubscriptionGroupHasBeenProvided", "LiveRampPelneRexException")]
		public static LiveRampPelneRexException NoLiveRampSubscriptionGroupHasBeenProvided()
		{
			// Message is the resource text for this key as the LiveRamp resource class resolves
			// it.
			var __result = new LiveRampPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.NoLiveRampSubscriptionGroupHasBeenProvided) { ExceptionCode = "Plugins-LiveRamp-7CAB2C66", ResourceKey = "NoLiveRampSubscriptionGroupHasBeenProvided", ResourceFileName = "LiveRamp", ResourceGroupName = "Plugins" };
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.Culture))
			{
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.ResourceManager.GetString("NoLiveRampSubscriptionGroupHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			return __result.AddMetadata<LiveRampPelneRexException>();
		}

		/// <summary>
		/// The longest key in this class appears identically in the attribute, the initializer and
		/// the GetString call, and all three must stay in step.
		/// </summary>
		[ExceptionDisplay("Plugins-LiveRamp-5E4F172E", "5E4F172E", "Plugins", "LiveRamp", "TheConfiguredLiveRampIdentityLinkSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", "LiveRampPelneRexException")]
		public static LiveRampPelneRexException TheConfiguredLiveRampIdentityLinkSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel()
		{
			// This parameterless case records only the code and text, with nothing from the
			// channel values themselves.
			var __result = new LiveRampPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.TheConfiguredLiveRampIdentityLinkSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel) { ExceptionCode = "Plugins-LiveRamp-5E4F172E", ResourceKey = "TheConfiguredLiveRampIdentityLinkSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", ResourceFileName = "LiveRamp", ResourceGroupName = "Plugins" };
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.Culture))
			{
				// If the resource culture is invariant, this assignment is skipped and
				// InvariantMessage is left unset by this factory.
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp.ResourceManager.GetString("TheConfiguredLiveRampIdentityLinkSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata is the last step, which is the same ordering every factory in these
			// types uses.
			return __result.AddMetadata<LiveRampPelneRexException>();
		}
	}
}
