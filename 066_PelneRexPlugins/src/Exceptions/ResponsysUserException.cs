/*
 * Supplies Responsys plugin user exceptions for oversized documents, over-long email subjects, and
 * files that fail to load or are already open. The constructors give the generic DynamicMessage
 * identity. Each named factory formats or reads its resource text and overrides the key and code
 * in an object initializer. It then records the untranslated text when the resources are localized
 * and returns what AddMetadata yields. The two file factories take the causing exception and keep
 * it as the inner exception, while the subject factory takes one value to format into its text.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
	public class ResponsysUserException : UserException
	{
		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public ResponsysUserException() : base()
		{
			// These are defaults for exceptions constructed directly. The named factories replace
			// them after the constructor runs, because object initializers execute after the
			// constructor body.
			ResourceFileName = "Responsys";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Responsys-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public ResponsysUserException(string message) : base(message)
		{
			ResourceFileName = "Responsys";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Responsys-0000000";
		}

		/// <summary>
		/// Create a new generic UserException with the details specified.
		/// </summary>
		public ResponsysUserException(string message, Exception inner) : base(message, inner)
		{
			ResourceFileName = "Responsys";
			ResourceGroupName = "Plugins";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Plugins-Responsys-0000000";
		}

		/// <summary>
		/// The attribute's second argument is the code suffix alone, which for the generic form is
		/// the all-zero suffix.
		/// </summary>
		[ExceptionDisplay("Plugins-Responsys-0000000", "0000000", "Plugins", "Responsys", "WithMessage", "ResponsysUserException")]
		public static new ResponsysUserException WithMessage(string message)
		{
			return new ResponsysUserException(message).AddMetadata();
		}

		public static new ResponsysUserException WithMessage(string message, Exception exception)
		{
			return new ResponsysUserException(message, exception).AddMetadata();
		}

		[ExceptionDisplay("Plugins-Responsys-A0474F9E", "A0474F9E", "Plugins", "Responsys", "DocumentTooLarge", "ResponsysUserException")]
		public static ResponsysUserException DocumentTooLarge()
		{
			string message = UserExceptions.Responsys.DocumentTooLarge;
			ResponsysUserException result = new ResponsysUserException(message)
			{
				ExceptionCode = "Plugins-Responsys-A0474F9E",
				ResourceKey = "DocumentTooLarge",
				ResourceFileName = "Responsys",
				ResourceGroupName = "Plugins"
			};
			if (!UserExceptions.Responsys.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = UserExceptions.Responsys.ResourceManager.GetString("DocumentTooLarge", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result.AddMetadata();
		}

		[ExceptionDisplay("Plugins-Responsys-AA642E28", "AA642E28", "Plugins", "Responsys", "EmailSubjectExceedsMaximumAllowedOf0Characters", "ResponsysUserException")]
		public static ResponsysUserException EmailSubjectExceedsMaximumAllowedOf0Characters(object arg0)
		{
			// arg0 fills the placeholder of the subject-length text. For example, if the entry
			// holds {0}, passing 100 yields that text with 100 in place of the placeholder.
			string message = String.Format(UserExceptions.Responsys.EmailSubjectExceedsMaximumAllowedOf0Characters, arg0);
			ResponsysUserException result = new ResponsysUserException(message)
			{
				ExceptionCode = "Plugins-Responsys-AA642E28",
				ResourceKey = "EmailSubjectExceedsMaximumAllowedOf0Characters",
				ResourceFileName = "Responsys",
				ResourceGroupName = "Plugins"
			};
			if (!UserExceptions.Responsys.Culture.IsInvariantUICulture())
			{
				// The invariant text is formatted with the same arg0, so both messages report the
				// same figure.
				result.InvariantMessage = String.Format(UserExceptions.Responsys.ResourceManager.GetString("EmailSubjectExceedsMaximumAllowedOf0Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return result.AddMetadata();
		}

		[ExceptionDisplay("Plugins-Responsys-5D93DF2B", "5D93DF2B", "Plugins", "Responsys", "FailedToLoadChoosenFile", "ResponsysUserException")]
		public static ResponsysUserException FailedToLoadChoosenFile(Exception exception)
		{
			string message = UserExceptions.Responsys.FailedToLoadChoosenFile;
			// The exception passed in becomes the inner exception. The message itself is only the
			// resource text and does not include the inner exception's details.
			ResponsysUserException result = new ResponsysUserException(message, exception)
			{
				ExceptionCode = "Plugins-Responsys-5D93DF2B",
				ResourceKey = "FailedToLoadChoosenFile",
				ResourceFileName = "Responsys",
				ResourceGroupName = "Plugins"
			};
			if (!UserExceptions.Responsys.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = UserExceptions.Responsys.ResourceManager.GetString("FailedToLoadChoosenFile", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result.AddMetadata();
		}

		[ExceptionDisplay("Plugins-Responsys-5D4F41E0", "5D4F41E0", "Plugins", "Responsys", "FileAlreadyOpen", "ResponsysUserException")]
		public static ResponsysUserException FileAlreadyOpen(Exception exception)
		{
			string message = UserExceptions.Responsys.FileAlreadyOpen;
			// This uses the same construction as FailedToLoadChoosenFile and differs only in
			// resource key and code.
			ResponsysUserException result = new ResponsysUserException(message, exception)
			{
				ExceptionCode = "Plugins-Responsys-5D4F41E0",
				ResourceKey = "FileAlreadyOpen",
				ResourceFileName = "Responsys",
				ResourceGroupName = "Plugins"
			};
			if (!UserExceptions.Responsys.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = UserExceptions.Responsys.ResourceManager.GetString("FileAlreadyOpen", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result.AddMetadata();
		}
	}
}
