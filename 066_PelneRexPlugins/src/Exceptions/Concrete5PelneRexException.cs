/*
 * Builds exceptions for the Concrete5 plugin, each tagged with a resource file, group, key and
 * exception code. The constructors assign the generic "DynamicMessage" key and "0000000" code.
 * Each named factory reads its localized text from PelneRexExceptions.Concrete5 and overwrites
 * those four properties in an object initializer. It records the invariant-culture text when the
 * resource Culture is not invariant, then returns the result of AddMetadata. Of the factories,
 * only FailedToCreateANewConcrete5ConnectorObject and the two-argument WithMessage keep an inner
 * exception.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
	public class Concrete5PelneRexException : PelneRexException
	{
		public Concrete5PelneRexException() : base() 
		{
			this.ResourceFileName = "Concrete5";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-Concrete5-0000000";
		}

		public Concrete5PelneRexException(string message) : base(message) 
		{
			this.ResourceFileName = "Concrete5";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-Concrete5-0000000";
		}

		/// <summary>
		/// Passes inner to the base so the causing exception stays attached, while the tagging
		/// defaults match the other two constructors.
		/// </summary>
		public Concrete5PelneRexException(string message, Exception inner) : base(message, inner) 
		{
			this.ResourceFileName = "Concrete5";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-Concrete5-0000000";
		}

		[ExceptionDisplay("Plugins-Concrete5-0000000", "0000000", "Plugins", "Concrete5", "WithMessage", "Concrete5PelneRexException")]
		public static Concrete5PelneRexException WithMessage(string message)
		{
			return new Concrete5PelneRexException(message).AddMetadata<Concrete5PelneRexException>();
		}

		/// <summary>
		/// Unlike the one-argument overload, this one carries no ExceptionDisplay attribute, but it
		/// produces the same generic code.
		/// </summary>
		public static Concrete5PelneRexException WithMessage(string message, Exception exception)
		{
			return new Concrete5PelneRexException(message, exception).AddMetadata<Concrete5PelneRexException>();
		}
		/// <summary>
		/// The code "Plugins-Concrete5-841C2369" is "Plugins", "Concrete5" and the suffix
		/// "841C2369" joined by hyphens, the same string that is set as ExceptionCode below.
		/// </summary>
		[ExceptionDisplay("Plugins-Concrete5-841C2369", "841C2369", "Plugins", "Concrete5", "FailedToCreateANewConcrete5ConnectorObject", "Concrete5PelneRexException")]
		public static Concrete5PelneRexException FailedToCreateANewConcrete5ConnectorObject(Exception exception)
		{
			// The resource text is used as read, without string.Format, and the passed exception
			// becomes the inner exception.
			var message = PelneRexExceptions.Concrete5.FailedToCreateANewConcrete5ConnectorObject;
			var pelneRexException = new Concrete5PelneRexException(message, exception)
			{
				ExceptionCode = "Plugins-Concrete5-841C2369",
				ResourceKey = "FailedToCreateANewConcrete5ConnectorObject",
				ResourceFileName = "Concrete5",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.Concrete5.Culture.IsInvariantUICulture())
			{
				// GetString uses the invariant culture, not the Culture property checked above.
				pelneRexException.InvariantMessage = PelneRexExceptions.Concrete5.ResourceManager.GetString("FailedToCreateANewConcrete5ConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
			}
			return pelneRexException.AddMetadata<Concrete5PelneRexException>();
		}
		[ExceptionDisplay("Plugins-Concrete5-38FE85BC", "38FE85BC", "Plugins", "Concrete5", "FailedToReadConcrete5CustomException", "Concrete5PelneRexException")]
		public static Concrete5PelneRexException FailedToReadConcrete5CustomException()
		{
			// The message and its invariant copy both come from the same resource key, so keeping
			// the key string in GetString equal to ResourceKey keeps the two texts matched.
			var message = PelneRexExceptions.Concrete5.FailedToReadConcrete5CustomException;
			var exception = new Concrete5PelneRexException(message)
			{
				ExceptionCode = "Plugins-Concrete5-38FE85BC",
				ResourceKey = "FailedToReadConcrete5CustomException",
				ResourceFileName = "Concrete5",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.Concrete5.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Concrete5.ResourceManager.GetString("FailedToReadConcrete5CustomException", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<Concrete5PelneRexException>();
		}
		[ExceptionDisplay("Plugins-Concrete5-5DEF3947", "5DEF3947", "Plugins", "Concrete5", "RootFolderNotFound", "Concrete5PelneRexException")]
		public static Concrete5PelneRexException RootFolderNotFound()
		{
			// The initializer overwrites the constructor's DynamicMessage key and 0000000 code, so
			// the resulting exception reports Plugins-Concrete5-5DEF3947.
			var message = PelneRexExceptions.Concrete5.RootFolderNotFound;
			var exception = new Concrete5PelneRexException(message)
			{
				ExceptionCode = "Plugins-Concrete5-5DEF3947",
				ResourceKey = "RootFolderNotFound",
				ResourceFileName = "Concrete5",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.Concrete5.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Concrete5.ResourceManager.GetString("RootFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<Concrete5PelneRexException>();
		}
	}
}
