/*
 * Creates Razuna plugin user exceptions for duplicate file or folder names, upload connection
 * failures, root folder loading failures and metadata names that cannot be edited. Every named
 * factory follows one pattern. It reads the resource text, formatting in an argument where the
 * entry takes one, and constructs the exception. It then overrides the default DynamicMessage key
 * and zero code through an object initializer, adds the invariant text when the resources are
 * localized, and returns the result of AddMetadata. FailedToLoadRootFolders also keeps the
 * underlying exception as the inner exception.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
	public class RazunaUserException : UserException
	{
		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RazunaUserException() : base()
		{
			// These defaults hold when the exception is built directly or through WithMessage;
			// only the named factories change them.
			ResourceFileName = "Razuna";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Razuna-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RazunaUserException(string message) : base(message)
		{
			ResourceFileName = "Razuna";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Razuna-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public RazunaUserException(string message, Exception inner) : base(message, inner)
		{
			ResourceFileName = "Razuna";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Razuna-0000000";
		}

		/// <summary>
		/// The new modifier hides the base WithMessage, so the returned value keeps the Razuna
		/// type.
		/// </summary>
		[ExceptionDisplay("Plugins-Razuna-0000000", "0000000", "Plugins", "Razuna", "WithMessage", "RazunaUserException")]
		public static new RazunaUserException WithMessage(string message)
		{
			return new RazunaUserException(message).AddMetadata();
		}

		public static new RazunaUserException WithMessage(string message, Exception exception)
		{
			return new RazunaUserException(message, exception).AddMetadata();
		}

		/// <summary>
		/// A code joins the group, the plugin name and a suffix with hyphens, for example Plugins,
		/// Razuna and D3D972ED. The attribute also lists the suffix on its own, and it must match
		/// the body.
		/// </summary>
		[ExceptionDisplay("Plugins-Razuna-D3D972ED", "D3D972ED", "Plugins", "Razuna", "AFileWithTheNameAlreadyExists", "RazunaUserException")]
		public static RazunaUserException AFileWithTheNameAlreadyExists(object arg0)
		{
			// arg0 is the only value substituted. A format text with no placeholder ignores it,
			// and a null arg0 formats as an empty string.
			string message = String.Format(UserExceptions.Razuna.AFileWithTheNameAlreadyExists, arg0);
			RazunaUserException result = new RazunaUserException(message)
			{
				ExceptionCode = "Plugins-Razuna-D3D972ED",
				ResourceKey = "AFileWithTheNameAlreadyExists",
				ResourceFileName = "Razuna",
				ResourceGroupName = "Plugins"
			};
			if (!UserExceptions.Razuna.Culture.IsInvariantUICulture())
			{
				// The same arg0 is formatted into the invariant text, so both messages name the
				// same item.
				result.InvariantMessage = String.Format(UserExceptions.Razuna.ResourceManager.GetString("AFileWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return result.AddMetadata();
		}

		[ExceptionDisplay("Plugins-Razuna-8BD9717B", "8BD9717B", "Plugins", "Razuna", "FailedToConnectToTheUploadAPI", "RazunaUserException")]
		public static RazunaUserException FailedToConnectToTheUploadAPI()
		{
			string message = UserExceptions.Razuna.FailedToConnectToTheUploadAPI;
			RazunaUserException result = new RazunaUserException(message)
			{
				ExceptionCode = "Plugins-Razuna-8BD9717B",
				ResourceKey = "FailedToConnectToTheUploadAPI",
				ResourceFileName = "Razuna",
				ResourceGroupName = "Plugins"
			};
			// As in every factory, the invariant lookup uses the same key that the ResourceKey
			// property records.
			if (!UserExceptions.Razuna.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = UserExceptions.Razuna.ResourceManager.GetString("FailedToConnectToTheUploadAPI", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result.AddMetadata();
		}

		[ExceptionDisplay("Plugins-Razuna-FA8F9989", "FA8F9989", "Plugins", "Razuna", "FailedToLoadRootFolders", "RazunaUserException")]
		public static RazunaUserException FailedToLoadRootFolders(Exception exception)
		{
			string message = UserExceptions.Razuna.FailedToLoadRootFolders;
			// The caller's exception becomes the inner exception, which preserves the original
			// failure while the user sees only the resource text.
			RazunaUserException result = new RazunaUserException(message, exception)
			{
				ExceptionCode = "Plugins-Razuna-FA8F9989",
				ResourceKey = "FailedToLoadRootFolders",
				ResourceFileName = "Razuna",
				ResourceGroupName = "Plugins"
			};
			if (!UserExceptions.Razuna.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = UserExceptions.Razuna.ResourceManager.GetString("FailedToLoadRootFolders", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result.AddMetadata();
		}

		[ExceptionDisplay("Plugins-Razuna-575B5F15", "575B5F15", "Plugins", "Razuna", "FolderWithNameAlreadyExists", "RazunaUserException")]
		public static RazunaUserException FolderWithNameAlreadyExists(object arg0)
		{
			string message = String.Format(UserExceptions.Razuna.FolderWithNameAlreadyExists, arg0);
			RazunaUserException result = new RazunaUserException(message)
			{
				ExceptionCode = "Plugins-Razuna-575B5F15",
				ResourceKey = "FolderWithNameAlreadyExists",
				ResourceFileName = "Razuna",
				ResourceGroupName = "Plugins"
			};
			if (!UserExceptions.Razuna.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = String.Format(UserExceptions.Razuna.ResourceManager.GetString("FolderWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return result.AddMetadata();
		}

		[ExceptionDisplay("Plugins-Razuna-C30C0E91", "C30C0E91", "Plugins", "Razuna", "MetadataNameCannotBeEdited", "RazunaUserException")]
		public static RazunaUserException MetadataNameCannotBeEdited()
		{
			// No placeholder is filled here, so the message is the resource text unchanged.
			string message = UserExceptions.Razuna.MetadataNameCannotBeEdited;
			RazunaUserException result = new RazunaUserException(message)
			{
				ExceptionCode = "Plugins-Razuna-C30C0E91",
				ResourceKey = "MetadataNameCannotBeEdited",
				ResourceFileName = "Razuna",
				ResourceGroupName = "Plugins"
			};
			if (!UserExceptions.Razuna.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = UserExceptions.Razuna.ResourceManager.GetString("MetadataNameCannotBeEdited", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result.AddMetadata();
		}
	}
}
