/*
 * Defines the GoogleSpanner plugin-area exceptions, derived from PelneRexException. The
 * constructors set GoogleSpanner defaults and the generic DynamicMessage key. The factories
 * replace those defaults through object initializers, fill Message from the GoogleSpanner resource
 * class, and add an InvariantMessage when that class's Culture is not invariant. One factory
 * inserts a caller value into its resource text with string.Format for both the localized and the
 * invariant message.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

#pragma warning disable CS8669 // The annotation for nullable reference types should only be used in code within a '#nullable' annotations context

namespace PelneRex.Plugins.Exceptions
{
	public class GoogleSpannerPelneRexException : PelneRexException
	{
		/// <summary>
		/// The base constructor runs first, then these four assignments fix the defaults that the
		/// factories below overwrite.
		/// </summary>
		public GoogleSpannerPelneRexException() : base()
		{
			this.ResourceFileName = "GoogleSpanner";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-GoogleSpanner-0000000";
		}

		public GoogleSpannerPelneRexException(string message) : base(message)
		{
			this.ResourceFileName = "GoogleSpanner";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-GoogleSpanner-0000000";
		}

		public GoogleSpannerPelneRexException(string message, Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "GoogleSpanner";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-GoogleSpanner-0000000";
		}

		/// <summary>
		/// The code in this attribute is the same generic code that every constructor assigns.
		/// </summary>
		[ExceptionDisplay("Plugins-GoogleSpanner-0000000", "0000000", "Plugins", "GoogleSpanner", "WithMessage", "GoogleSpannerPelneRexException")]
		public static GoogleSpannerPelneRexException WithMessage(string message)
		{
			return new GoogleSpannerPelneRexException(message).AddMetadata<GoogleSpannerPelneRexException>();
		}

		public static GoogleSpannerPelneRexException WithMessage(string message, Exception exception)
		{
			return new GoogleSpannerPelneRexException(message, exception).AddMetadata<GoogleSpannerPelneRexException>();
		}

		/// <summary>
		/// This factory takes no arguments, so its message is the resource text unchanged, with no
		/// inner exception.
		/// </summary>
		[ExceptionDisplay("Plugins-GoogleSpanner-64988C53", "64988C53", "Plugins", "GoogleSpanner", "AggregateAttributeTableRequiresAPrimaryKey", "GoogleSpannerPelneRexException")]
		public static GoogleSpannerPelneRexException AggregateAttributeTableRequiresAPrimaryKey()
		{
			var __result = new GoogleSpannerPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.GoogleSpanner.AggregateAttributeTableRequiresAPrimaryKey) { ExceptionCode = "Plugins-GoogleSpanner-64988C53", ResourceKey = "AggregateAttributeTableRequiresAPrimaryKey", ResourceFileName = "GoogleSpanner", ResourceGroupName = "Plugins" };
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.GoogleSpanner.Culture))
			{
				__result.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.GoogleSpanner.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKey", System.Globalization.CultureInfo.InvariantCulture);
			}
			return __result.AddMetadata<GoogleSpannerPelneRexException>();
		}

		/// <summary>
		/// arg0 is an object, so any value can be passed; string.Format renders a null arg0 as an
		/// empty string.
		/// </summary>
		[ExceptionDisplay("Plugins-GoogleSpanner-BB2A0BC0", "BB2A0BC0", "Plugins", "GoogleSpanner", "NoPrimaryKeyIsDefinedForTable", "GoogleSpannerPelneRexException")]
		public static GoogleSpannerPelneRexException NoPrimaryKeyIsDefinedForTable(object arg0)
		{
			// string.Format uses the current culture for arg0, so with a resource text like "Table
			// {0}" and arg0 = 1234.5, the number's decimal separator follows the thread culture.
			var __result = new GoogleSpannerPelneRexException(string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.GoogleSpanner.NoPrimaryKeyIsDefinedForTable, arg0)) { ExceptionCode = "Plugins-GoogleSpanner-BB2A0BC0", ResourceKey = "NoPrimaryKeyIsDefinedForTable", ResourceFileName = "GoogleSpanner", ResourceGroupName = "Plugins" };
			if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.GoogleSpanner.Culture))
			{
				// The invariant message formats the same arg0, and that formatting still uses the
				// current culture, because only the template comes from InvariantCulture. If
				// GetString returns null for this key, string.Format throws ArgumentNullException.
				__result.InvariantMessage = string.Format(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.GoogleSpanner.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			// AddMetadata runs on the fully populated instance, including the formatted
			// InvariantMessage.
			return __result.AddMetadata<GoogleSpannerPelneRexException>();
		}
	}
}
