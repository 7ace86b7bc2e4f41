/*
 * Supplies the Litmus plugin-area exceptions as a PelneRexException subclass. Constructors set
 * Litmus defaults with the DynamicMessage key and the generic code. WithMessage passes caller text
 * through unchanged. The email-test-ID factory overrides the code and key, takes its message from
 * the Litmus resource class, and adds the invariant-culture text when the resource culture is not
 * invariant. Each factory returns its instance through AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

#pragma warning disable CS8669 // The annotation for nullable reference types should only be used in code within a '#nullable' annotations context

namespace PelneRex.Plugins.Exceptions
{
	public class LitmusPelneRexException : PelneRexException
	{
		/// <summary>
		/// The base constructor runs before these assignments, so the Litmus defaults are present
		/// on every new instance.
		/// </summary>
		public LitmusPelneRexException() : base()
		{
			this.ResourceFileName = "Litmus";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-Litmus-0000000";
		}

		public LitmusPelneRexException(string message) : base(message)
		{
			this.ResourceFileName = "Litmus";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-Litmus-0000000";
		}

		public LitmusPelneRexException(string message, Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "Litmus";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-Litmus-0000000";
		}

		[ExceptionDisplay("Plugins-Litmus-0000000", "0000000", "Plugins", "Litmus", "WithMessage", "LitmusPelneRexException")]
		public static LitmusPelneRexException WithMessage(string message)
		{
			return new LitmusPelneRexException(message).AddMetadata<LitmusPelneRexException>();
		}

		/// <summary>
		/// The second overload differs only in passing the inner exception to the base constructor;
		/// its code and key are the same defaults.
		/// </summary>
		public static LitmusPelneRexException WithMessage(string message, Exception exception)
		{
			return new LitmusPelneRexException(message, exception).AddMetadata<LitmusPelneRexException>();
		}

		[ExceptionDisplay("Plugins-Litmus-5CE43E3C", "5CE43E3C", "Plugins", "Litmus", "LitmusEmailTestIDHasNotBeenSet", "LitmusPelneRexException")]
		public static LitmusPelneRexException LitmusEmailTestIDHasNotBeenSet()
		{
			// The factory has no parameters, so every call produces the same code, key and message
			// text.
			var __result = new LitmusPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Litmus.LitmusEmailTestIDHasNotBeenSet) { ExceptionCode = "Plugins-Litmus-5CE43E3C", ResourceKey = "LitmusEmailTestIDHasNotBeenSet", ResourceFileName = "Litmus", ResourceGroupName = "Plugins" };
			// The resource class's Culture decides whether a second, invariant lookup is needed.
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Litmus.Culture))
			{
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Litmus.ResourceManager.GetString("LitmusEmailTestIDHasNotBeenSet", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The returned value is the AddMetadata result, typed as LitmusPelneRexException.
			return __result.AddMetadata<LitmusPelneRexException>();
		}
	}
}
