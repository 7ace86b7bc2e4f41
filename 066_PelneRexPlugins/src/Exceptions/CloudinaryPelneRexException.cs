/*
 * Builds exceptions for the Cloudinary plugin that carry a resource file, group, key and code
 * beside the message. The constructors set the generic "DynamicMessage" key and "0000000" code.
 * The static factories build the text, let object initializers replace those defaults, add an
 * invariant-culture copy when needed, and finish through AddMetadata.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
	public class CloudinaryPelneRexException : PelneRexException
	{
		public CloudinaryPelneRexException() : base() 
		{
			// Every constructor sets the same four defaults, so an exception built directly,
			// rather than through a named factory, reports the generic dynamic-message code.
			this.ResourceFileName = "Cloudinary";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-Cloudinary-0000000";
		}

		public CloudinaryPelneRexException(string message) : base(message) 
		{
			this.ResourceFileName = "Cloudinary";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-Cloudinary-0000000";
		}

		public CloudinaryPelneRexException(string message, Exception inner) : base(message, inner) 
		{
			this.ResourceFileName = "Cloudinary";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Plugins-Cloudinary-0000000";
		}

		/// <summary>
		/// The attribute's first argument joins its group, file and suffix arguments with hyphens,
		/// which matches the ExceptionCode the constructors assign.
		/// </summary>
		[ExceptionDisplay("Plugins-Cloudinary-0000000", "0000000", "Plugins", "Cloudinary", "WithMessage", "CloudinaryPelneRexException")]
		public static CloudinaryPelneRexException WithMessage(string message)
		{
			return new CloudinaryPelneRexException(message).AddMetadata<CloudinaryPelneRexException>();
		}

		public static CloudinaryPelneRexException WithMessage(string message, Exception exception)
		{
			return new CloudinaryPelneRexException(message, exception).AddMetadata<CloudinaryPelneRexException>();
		}
		[ExceptionDisplay("Plugins-Cloudinary-4B6D85B2", "4B6D85B2", "Plugins", "Cloudinary", "InvalidUriFormat0", "CloudinaryPelneRexException")]
		public static CloudinaryPelneRexException InvalidUriFormat0(object arg0)
		{
			// arg0 fills the first placeholder of the localized resource text. The initializer
			// below runs after the constructor, so its code and key replace the defaults.
			var message = string.Format(PelneRexExceptions.Cloudinary.InvalidUriFormat0, arg0);
			var exception = new CloudinaryPelneRexException(message)
			{
				ExceptionCode = "Plugins-Cloudinary-4B6D85B2",
				ResourceKey = "InvalidUriFormat0",
				ResourceFileName = "Cloudinary",
				ResourceGroupName = "Plugins",
			};
			if (!PelneRexExceptions.Cloudinary.Culture.IsInvariantUICulture())
			{
				// GetString resolves against the invariant culture, not
				// the Culture property read above.
				exception.InvariantMessage = string.Format(PelneRexExceptions.Cloudinary.ResourceManager.GetString("InvalidUriFormat0", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return exception.AddMetadata<CloudinaryPelneRexException>();
		}
	}
}
