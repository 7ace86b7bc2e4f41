/*
 * Creates the exceptions the Box plugin raises toward users. The constructors stamp the
 * "BoxDotCom" resource file, the "Plugins" group, the "DynamicMessage" key and the 0000000 code,
 * and WithMessage wraps caller text under those defaults. Each named factory follows one pattern.
 * It reads a fixed message from the resource class and builds the exception with it. An
 * initializer then swaps in that message's own key and code. If the resource culture is not
 * invariant, the invariant-culture text is stored in InvariantMessage. Finally the instance passes
 * through AddMetadata. Only FolderWithNameAlreadyExists formats an argument, and only
 * AuthorizingCodeHasFailed keeps an inner exception.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
	/// <summary>
	/// The named factories set the four localization fields, so callers do not have to set them by
	/// hand.
	/// </summary>
	public class BoxDotComUserException : UserException
	{
		/// <summary>
		/// Every constructor assigns the same four defaults. A changed default must be made in all
		/// three, or the exceptions built through different overloads will disagree.
		/// </summary>
		public BoxDotComUserException() : base()
		{
			this.ResourceFileName = "BoxDotCom";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-BoxDotCom-0000000";
		}

		public BoxDotComUserException(string message) : base(message)
		{
			this.ResourceFileName = "BoxDotCom";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-BoxDotCom-0000000";
		}

		public BoxDotComUserException(string message, System.Exception inner) : base(message, inner)
		{
			this.ResourceFileName = "BoxDotCom";
			this.ResourceGroupName = "Plugins";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = @"Plugins-BoxDotCom-0000000";
		}

		/// <summary>
		/// The caller's message is used unchanged, and the code stays the 0000000 default.
		/// </summary>
		[ExceptionDisplay(@"Plugins-BoxDotCom-0000000", @"0000000", @"Plugins", @"BoxDotCom", @"WithMessage", @"BoxDotComUserException")]
		public static BoxDotComUserException WithMessage(string message)
		{
			return new BoxDotComUserException(message).AddMetadata<BoxDotComUserException>();
		}

		/// <summary>
		/// This keeps the causing exception but is otherwise the same as the overload above.
		/// </summary>
		public static BoxDotComUserException WithMessage(string message, System.Exception exception)
		{
			return new BoxDotComUserException(message, exception).AddMetadata<BoxDotComUserException>();
		}

		/// <summary>
		/// Each named factory repeats its code in this attribute and in its initializer. The two
		/// copies must match.
		/// </summary>
		[ExceptionDisplay(@"Plugins-BoxDotCom-F6326B01", @"F6326B01", @"Plugins", @"BoxDotCom", @"AccessTokenCouldNotBeGeneratedPleaseReAuthorizeCredentials", @"BoxDotComUserException")]
		public static BoxDotComUserException AccessTokenCouldNotBeGeneratedPleaseReAuthorizeCredentials()
		{
			var messageInvariant = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.AccessTokenCouldNotBeGeneratedPleaseReAuthorizeCredentials;
			// The initializer runs after the one-argument constructor, so ExceptionCode and
			// ResourceKey replace the DynamicMessage defaults.
			var exception2 = new BoxDotComUserException(messageInvariant) {ExceptionCode = @"Plugins-BoxDotCom-F6326B01", ResourceKey = "AccessTokenCouldNotBeGeneratedPleaseReAuthorizeCredentials", ResourceFileName = "BoxDotCom", ResourceGroupName = "Plugins"} ;
			// When the resource culture is invariant, no second lookup is made and
			// InvariantMessage is left as the base set it.
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.ResourceManager.GetString("AccessTokenCouldNotBeGeneratedPleaseReAuthorizeCredentials", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception2.AddMetadata<BoxDotComUserException>();
		}

		/// <summary>
		/// The exception passed in goes to the two-argument constructor and becomes InnerException
		/// of the result.
		/// </summary>
		[ExceptionDisplay(@"Plugins-BoxDotCom-D463AD30", @"D463AD30", @"Plugins", @"BoxDotCom", @"AuthorizingCodeHasFailed", @"BoxDotComUserException")]
		public static BoxDotComUserException AuthorizingCodeHasFailed(System.Exception @exception)
		{
			var messageInvariant = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.AuthorizingCodeHasFailed;
			// Unlike the other named factories here, this uses the constructor that keeps the
			// inner exception.
			var exception2 = new BoxDotComUserException(messageInvariant, @exception) {ExceptionCode = @"Plugins-BoxDotCom-D463AD30", ResourceKey = "AuthorizingCodeHasFailed", ResourceFileName = "BoxDotCom", ResourceGroupName = "Plugins"} ;
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.ResourceManager.GetString("AuthorizingCodeHasFailed", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception2.AddMetadata<BoxDotComUserException>();
		}

		[ExceptionDisplay(@"Plugins-BoxDotCom-69417DD3", @"69417DD3", @"Plugins", @"BoxDotCom", @"DuplicateKeyIsNotAllowed", @"BoxDotComUserException")]
		public static BoxDotComUserException DuplicateKeyIsNotAllowed()
		{
			// The text comes from the resource class under its Culture and becomes
			// Exception.Message.
			var messageInvariant = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.DuplicateKeyIsNotAllowed;
			var exception2 = new BoxDotComUserException(messageInvariant) {ExceptionCode = @"Plugins-BoxDotCom-69417DD3", ResourceKey = "DuplicateKeyIsNotAllowed", ResourceFileName = "BoxDotCom", ResourceGroupName = "Plugins"} ;
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.ResourceManager.GetString("DuplicateKeyIsNotAllowed", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception2.AddMetadata<BoxDotComUserException>();
		}

		[ExceptionDisplay(@"Plugins-BoxDotCom-CEC8C482", @"CEC8C482", @"Plugins", @"BoxDotCom", @"FailedToCreateFolder", @"BoxDotComUserException")]
		public static BoxDotComUserException FailedToCreateFolder()
		{
			// This follows the same pattern: the resource text is built into the exception, and
			// the initializer overrides the key and code.
			var messageInvariant = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.FailedToCreateFolder;
			var exception2 = new BoxDotComUserException(messageInvariant) {ExceptionCode = @"Plugins-BoxDotCom-CEC8C482", ResourceKey = "FailedToCreateFolder", ResourceFileName = "BoxDotCom", ResourceGroupName = "Plugins"} ;
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.ResourceManager.GetString("FailedToCreateFolder", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception2.AddMetadata<BoxDotComUserException>();
		}

		[ExceptionDisplay(@"Plugins-BoxDotCom-BDFC916C", @"BDFC916C", @"Plugins", @"BoxDotCom", @"FolderCannotBeDeletedBecauseItHasContents", @"BoxDotComUserException")]
		public static BoxDotComUserException FolderCannotBeDeletedBecauseItHasContents()
		{
			// A fixed resource message with no arguments, so the localized and invariant texts
			// differ only by culture.
			var messageInvariant = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.FolderCannotBeDeletedBecauseItHasContents;
			var exception2 = new BoxDotComUserException(messageInvariant) {ExceptionCode = @"Plugins-BoxDotCom-BDFC916C", ResourceKey = "FolderCannotBeDeletedBecauseItHasContents", ResourceFileName = "BoxDotCom", ResourceGroupName = "Plugins"} ;
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.ResourceManager.GetString("FolderCannotBeDeletedBecauseItHasContents", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception2.AddMetadata<BoxDotComUserException>();
		}

		/// <summary>
		/// This is the only factory here with a parameter. The parameter is substituted into the
		/// resource template, so the template decides where it appears.
		/// </summary>
		[ExceptionDisplay(@"Plugins-BoxDotCom-575B5F15", @"575B5F15", @"Plugins", @"BoxDotCom", @"FolderWithNameAlreadyExists", @"BoxDotComUserException")]
		public static BoxDotComUserException FolderWithNameAlreadyExists(object arg0)
		{
			// string.Format puts arg0 into the {0} slot of the localized template. For example, a
			// template "Folder {0} exists" with arg0 "Reports" gives "Folder Reports exists". A
			// null arg0 is formatted as an empty string.
			var messageInvariant = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.FolderWithNameAlreadyExists ,arg0);
			var exception2 = new BoxDotComUserException(messageInvariant) {ExceptionCode = @"Plugins-BoxDotCom-575B5F15", ResourceKey = "FolderWithNameAlreadyExists", ResourceFileName = "BoxDotCom", ResourceGroupName = "Plugins"} ;
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.Culture.IsInvariantUICulture())
			{
				// The same arg0 is formatted into the invariant template, so both messages name
				// the same folder. If GetString finds no string for the key it returns null, and
				// string.Format then throws.
				exception2.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.ResourceManager.GetString("FolderWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return exception2.AddMetadata<BoxDotComUserException>();
		}

		[ExceptionDisplay(@"Plugins-BoxDotCom-6E9473A", @"6E9473A", @"Plugins", @"BoxDotCom", @"RefreshTokenIsMissingPleaseReAuthorizeCredentials", @"BoxDotComUserException")]
		public static BoxDotComUserException RefreshTokenIsMissingPleaseReAuthorizeCredentials()
		{
			// There are no arguments or inner exception; the text is read from the resource class
			// under its Culture.
			var messageInvariant = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.RefreshTokenIsMissingPleaseReAuthorizeCredentials;
			var exception2 = new BoxDotComUserException(messageInvariant) {ExceptionCode = @"Plugins-BoxDotCom-6E9473A", ResourceKey = "RefreshTokenIsMissingPleaseReAuthorizeCredentials", ResourceFileName = "BoxDotCom", ResourceGroupName = "Plugins"} ;
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.ResourceManager.GetString("RefreshTokenIsMissingPleaseReAuthorizeCredentials", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception2.AddMetadata<BoxDotComUserException>();
		}

		[ExceptionDisplay(@"Plugins-BoxDotCom-5DEF3947", @"5DEF3947", @"Plugins", @"BoxDotCom", @"RootFolderNotFound", @"BoxDotComUserException")]
		public static BoxDotComUserException RootFolderNotFound()
		{
			// This follows the same lookup and override pattern as the factories above.
			var messageInvariant = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.RootFolderNotFound;
			var exception2 = new BoxDotComUserException(messageInvariant) {ExceptionCode = @"Plugins-BoxDotCom-5DEF3947", ResourceKey = "RootFolderNotFound", ResourceFileName = "BoxDotCom", ResourceGroupName = "Plugins"} ;
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.ResourceManager.GetString("RootFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception2.AddMetadata<BoxDotComUserException>();
		}

		[ExceptionDisplay(@"Plugins-BoxDotCom-D7F6F544", @"D7F6F544", @"Plugins", @"BoxDotCom", @"TenantIdNotSet", @"BoxDotComUserException")]
		public static BoxDotComUserException TenantIdNotSet()
		{
			// This follows the same pattern. The resource key "TenantIdNotSet" is also the name
			// passed to GetString below.
			var messageInvariant = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.TenantIdNotSet;
			var exception2 = new BoxDotComUserException(messageInvariant) {ExceptionCode = @"Plugins-BoxDotCom-D7F6F544", ResourceKey = "TenantIdNotSet", ResourceFileName = "BoxDotCom", ResourceGroupName = "Plugins"} ;
			if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.BoxDotCom.ResourceManager.GetString("TenantIdNotSet", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs only after InvariantMessage has had its chance to be set.
			return exception2.AddMetadata<BoxDotComUserException>();
		}

	}
}
