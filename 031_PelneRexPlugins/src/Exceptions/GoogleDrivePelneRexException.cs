/*
 * Builds typed exceptions for the Google Drive plugin in the same shape as the other plugin
 * exceptions. The constructors set the generic code "Plugins-GoogleDrive-0000000" and key
 * "DynamicMessage", and the static factories replace these with a specific code and a key from
 * file "GoogleDrive" in group "Plugins". Several factories take the caught exception and pass it
 * on as the inner exception, so the underlying failure stays attached to the localized message.
 * Each factory reads its text from PelneRexExceptions.GoogleDrive, adds an invariant-culture copy
 * when that resource class's Culture is not invariant, and returns the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions;

public class GoogleDrivePelneRexException : PelneRexException
{
	/// <summary>
	/// Sets the defaults that the generic WithMessage attribute also reports; the factories later
	/// overwrite them through their object initializers.
	/// </summary>
	public GoogleDrivePelneRexException()
	{
		ResourceFileName = "GoogleDrive";
		ResourceGroupName = "Plugins";
		ResourceKey = "DynamicMessage";
		ExceptionCode = "Plugins-GoogleDrive-0000000";
	}

	/// <summary>
	/// The message is passed to the base constructor unchanged, and no localized lookup or
	/// invariant copy happens on this path.
	/// </summary>
	public GoogleDrivePelneRexException(string message) : base(message)
	{
		ResourceFileName = "GoogleDrive";
		ResourceGroupName = "Plugins";
		ResourceKey = "DynamicMessage";
		ExceptionCode = "Plugins-GoogleDrive-0000000";
	}

	/// <summary>
	/// Sets the same defaults and also hands the inner exception to the base constructor.
	/// </summary>
	public GoogleDrivePelneRexException(string message, Exception inner) : base(message, inner)
	{
		ResourceFileName = "GoogleDrive";
		ResourceGroupName = "Plugins";
		ResourceKey = "DynamicMessage";
		ExceptionCode = "Plugins-GoogleDrive-0000000";
	}

	/// <summary>
	/// Wraps caller text with the generic code and key, so callers have no specific code to match
	/// on.
	/// </summary>
	[ExceptionDisplay(
		Code = "Plugins-GoogleDrive-0000000",
		Number = "0000000",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDrive",
		ResourceKey = nameof(WithMessage),
		ExceptionTypeName = nameof(GoogleDrivePelneRexException))]
	public static GoogleDrivePelneRexException WithMessage(string message) => new GoogleDrivePelneRexException(message).AddMetadata();
	
	/// <summary>
	/// This overload chains the caught exception and carries no ExceptionDisplay attribute.
	/// </summary>
	public static GoogleDrivePelneRexException WithMessage(string message, Exception exception) => new GoogleDrivePelneRexException(message, exception).AddMetadata();
	
	/// <summary>
	/// The attribute's ResourceKey uses nameof on the factory, and the literal key assigned inside
	/// must be kept equal to it by hand.
	/// </summary>
	[ExceptionDisplayAttribute(
		Code = "Plugins-GoogleDrive-7AEDE302",
		Number = "7AEDE302",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDrive",
		ResourceKey = nameof(FailedToCreateANewGoogleDriveConnectorObject),
		ExceptionTypeName = nameof(GoogleDrivePelneRexException))]
	public static GoogleDrivePelneRexException FailedToCreateANewGoogleDriveConnectorObject(Exception exception)
	{
		// The caught exception travels as the inner exception, while the message comes only from
		// the resource entry and includes no text from the inner exception.
		var e = new GoogleDrivePelneRexException(PelneRexExceptions.GoogleDrive.FailedToCreateANewGoogleDriveConnectorObject, exception)
		{
			ExceptionCode = "Plugins-GoogleDrive-7AEDE302",
			ResourceKey = "FailedToCreateANewGoogleDriveConnectorObject",
			ResourceFileName = "GoogleDrive",
			ResourceGroupName = "Plugins",
		};
		// The invariant copy is set only when the resource culture is not invariant. GetString is
		// called with the invariant culture.
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDrive.Culture)) {
			// GetString returns null when the invariant resources lack this key, and
			// InvariantMessage is then null.
			e.InvariantMessage = PelneRexExceptions.GoogleDrive.ResourceManager.GetString("FailedToCreateANewGoogleDriveConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
		}
		return e.AddMetadata();
	}
	[ExceptionDisplayAttribute(
		Code = "Plugins-GoogleDrive-CEC8C482",
		Number = "CEC8C482",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDrive",
		ResourceKey = nameof(FailedToCreateFolder),
		ExceptionTypeName = nameof(GoogleDrivePelneRexException))]
	public static GoogleDrivePelneRexException FailedToCreateFolder(Exception exception)
	{
		// Same shape as the previous factory: a fixed localized message, with the caught exception
		// chained behind it.
		var e = new GoogleDrivePelneRexException(PelneRexExceptions.GoogleDrive.FailedToCreateFolder, exception)
		{
			ExceptionCode = "Plugins-GoogleDrive-CEC8C482",
			ResourceKey = "FailedToCreateFolder",
			ResourceFileName = "GoogleDrive",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDrive.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDrive.ResourceManager.GetString("FailedToCreateFolder", System.Globalization.CultureInfo.InvariantCulture);
		}
		return e.AddMetadata();
	}
	[ExceptionDisplayAttribute(
		Code = "Plugins-GoogleDrive-5535224C",
		Number = "5535224C",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDrive",
		ResourceKey = nameof(FailedToCreateSubfolder),
		ExceptionTypeName = nameof(GoogleDrivePelneRexException))]
	public static GoogleDrivePelneRexException FailedToCreateSubfolder(Exception exception)
	{
		var e = new GoogleDrivePelneRexException(PelneRexExceptions.GoogleDrive.FailedToCreateSubfolder, exception)
		{
			ExceptionCode = "Plugins-GoogleDrive-5535224C",
			ResourceKey = "FailedToCreateSubfolder",
			ResourceFileName = "GoogleDrive",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDrive.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDrive.ResourceManager.GetString("FailedToCreateSubfolder", System.Globalization.CultureInfo.InvariantCulture);
		}
		return e.AddMetadata();
	}
	[ExceptionDisplayAttribute(
		Code = "Plugins-GoogleDrive-BD6C3A28",
		Number = "BD6C3A28",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDrive",
		ResourceKey = nameof(FailedToDownloadFile),
		ExceptionTypeName = nameof(GoogleDrivePelneRexException))]
	public static GoogleDrivePelneRexException FailedToDownloadFile()
	{
		// Unlike its neighbours, this factory takes no exception, so nothing is chained and only
		// the code identifies the failure.
		var e = new GoogleDrivePelneRexException(PelneRexExceptions.GoogleDrive.FailedToDownloadFile)
		{
			ExceptionCode = "Plugins-GoogleDrive-BD6C3A28",
			ResourceKey = "FailedToDownloadFile",
			ResourceFileName = "GoogleDrive",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDrive.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDrive.ResourceManager.GetString("FailedToDownloadFile", System.Globalization.CultureInfo.InvariantCulture);
		}
		return e.AddMetadata();
	}
	/// <summary>
	/// Number "9104E4E" has seven characters, and Code repeats it exactly with no padding.
	/// </summary>
	[ExceptionDisplayAttribute(
		Code = "Plugins-GoogleDrive-9104E4E",
		Number = "9104E4E",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDrive",
		ResourceKey = nameof(FailedToLoadCreateFolder),
		ExceptionTypeName = nameof(GoogleDrivePelneRexException))]
	public static GoogleDrivePelneRexException FailedToLoadCreateFolder(Exception exception)
	{
		var e = new GoogleDrivePelneRexException(PelneRexExceptions.GoogleDrive.FailedToLoadCreateFolder, exception)
		{
			ExceptionCode = "Plugins-GoogleDrive-9104E4E",
			ResourceKey = "FailedToLoadCreateFolder",
			ResourceFileName = "GoogleDrive",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDrive.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDrive.ResourceManager.GetString("FailedToLoadCreateFolder", System.Globalization.CultureInfo.InvariantCulture);
		}
		return e.AddMetadata();
	}
	[ExceptionDisplayAttribute(
		Code = "Plugins-GoogleDrive-575B5F15",
		Number = "575B5F15",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDrive",
		ResourceKey = nameof(FolderWithNameAlreadyExists),
		ExceptionTypeName = nameof(GoogleDrivePelneRexException))]
	public static GoogleDrivePelneRexException FolderWithNameAlreadyExists(object arg0)
	{
		// string.Format puts arg0 into any {0} slot of the localized template. For example, arg0
		// "Reports" yields that name in the message, and a null arg0 becomes an empty string.
		var e = new GoogleDrivePelneRexException(string.Format(PelneRexExceptions.GoogleDrive.FolderWithNameAlreadyExists, arg0))
		{
			ExceptionCode = "Plugins-GoogleDrive-575B5F15",
			ResourceKey = "FolderWithNameAlreadyExists",
			ResourceFileName = "GoogleDrive",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDrive.Culture)) {
			// The invariant template is formatted with the same arg0 and the current culture,
			// because no format provider is passed. A null from GetString here makes string.Format
			// throw ArgumentNullException.
			e.InvariantMessage = string.Format(PelneRexExceptions.GoogleDrive.ResourceManager.GetString("FolderWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		return e.AddMetadata();
	}
	[ExceptionDisplayAttribute(
		Code = "Plugins-GoogleDrive-F6EB0E2E",
		Number = "F6EB0E2E",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDrive",
		ResourceKey = nameof(RootFolderWithNameNotFound),
		ExceptionTypeName = nameof(GoogleDrivePelneRexException))]
	public static GoogleDrivePelneRexException RootFolderWithNameNotFound(object arg0)
	{
		// Formats arg0 in the same way, into a separate resource entry with its own code.
		var e = new GoogleDrivePelneRexException(string.Format(PelneRexExceptions.GoogleDrive.RootFolderWithNameNotFound, arg0))
		{
			ExceptionCode = "Plugins-GoogleDrive-F6EB0E2E",
			ResourceKey = "RootFolderWithNameNotFound",
			ResourceFileName = "GoogleDrive",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDrive.Culture)) {
			e.InvariantMessage = string.Format(PelneRexExceptions.GoogleDrive.ResourceManager.GetString("RootFolderWithNameNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		return e.AddMetadata();
	}
	[ExceptionDisplayAttribute(
		Code = "Plugins-GoogleDrive-638668FF",
		Number = "638668FF",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDrive",
		ResourceKey = nameof(UnexpectedResponseFromGoogleAuthenticationNoAccessToken),
		ExceptionTypeName = nameof(GoogleDrivePelneRexException))]
	public static GoogleDrivePelneRexException UnexpectedResponseFromGoogleAuthenticationNoAccessToken()
	{
		// No argument and no inner exception: the resource text is used as stored.
		var e = new GoogleDrivePelneRexException(PelneRexExceptions.GoogleDrive.UnexpectedResponseFromGoogleAuthenticationNoAccessToken)
		{
			ExceptionCode = "Plugins-GoogleDrive-638668FF",
			ResourceKey = "UnexpectedResponseFromGoogleAuthenticationNoAccessToken",
			ResourceFileName = "GoogleDrive",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDrive.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDrive.ResourceManager.GetString("UnexpectedResponseFromGoogleAuthenticationNoAccessToken", System.Globalization.CultureInfo.InvariantCulture);
		}
		// AddMetadata runs last, on an instance whose code, key and invariant message are already
		// filled in.
		return e.AddMetadata();
	}
	
}
