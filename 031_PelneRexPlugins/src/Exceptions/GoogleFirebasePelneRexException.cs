/*
 * Builds and labels the exceptions for the GoogleFirebase plugin area on top of PelneRexException.
 * Each constructor sets the same defaults: resource file "GoogleFirebase", group "Plugins", key
 * "DynamicMessage" and the generic 0000000 code. The static factories create an instance, and the
 * specific factory then replaces those defaults with its own code and key. That factory also adds
 * an invariant-culture copy of its text when needed and passes the result through AddMetadata
 * before returning it.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

#pragma warning disable CS8669 // The annotation for nullable reference types should only be used in code within a '#nullable' annotations context

namespace PelneRex.Plugins.Exceptions
{
	public class GoogleFirebasePelneRexException : PelneRexException
	{
		/// <summary>
		/// These assignments run after the base constructor, so every instance starts with the
		/// generic code and the DynamicMessage key, however it is created.
		/// </summary>
		public GoogleFirebasePelneRexException() : base()
		{
			this.ResourceFileName = "GoogleFirebase";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-GoogleFirebase-0000000";
		}

		public GoogleFirebasePelneRexException(string message) : base(message)
		{
			this.ResourceFileName = "GoogleFirebase";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-GoogleFirebase-0000000";
		}

		public GoogleFirebasePelneRexException(string message, Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "GoogleFirebase";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-GoogleFirebase-0000000";
		}

		/// <summary>
		/// The attribute's code argument repeats the value the constructor assigns, so a change to
		/// one needs the same change to the other; the two-argument overload below has no attribute
		/// but produces the same code.
		/// </summary>
		[ExceptionDisplay("Plugins-GoogleFirebase-0000000", "0000000", "Plugins", "GoogleFirebase", "WithMessage", "GoogleFirebasePelneRexException")]
		public static GoogleFirebasePelneRexException WithMessage(string message)
		{
			return new GoogleFirebasePelneRexException(message).AddMetadata<GoogleFirebasePelneRexException>();
		}

		public static GoogleFirebasePelneRexException WithMessage(string message, Exception exception)
		{
			return new GoogleFirebasePelneRexException(message, exception).AddMetadata<GoogleFirebasePelneRexException>();
		}

		[ExceptionDisplay("Plugins-GoogleFirebase-8AB2D769", "8AB2D769", "Plugins", "GoogleFirebase", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "GoogleFirebasePelneRexException")]
		public static GoogleFirebasePelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
		{
			// Object initializers run after the constructor body, so these values overwrite the
			// DynamicMessage defaults; Message is the resource property's text as the resource
			// class resolves it.
			var __result = new GoogleFirebasePelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.GoogleFirebase.NoMailMergeHasBeenGeneratedSendingWillBeTerminated) { ExceptionCode = "Plugins-GoogleFirebase-8AB2D769", ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", ResourceFileName = "GoogleFirebase", ResourceGroupName = "Plugins" };
			// When the check reports an invariant culture, this block is skipped and
			// InvariantMessage keeps whatever value the constructors left, since none of them set
			// it.
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.GoogleFirebase.Culture))
			{
				// ResourceManager.GetString returns null for an unknown key, so this literal must
				// match the resource entry name exactly, or InvariantMessage ends up null.
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.GoogleFirebase.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata is called last, after the code, key and InvariantMessage have their
			// final values.
			return __result.AddMetadata<GoogleFirebasePelneRexException>();
		}
	}
}
