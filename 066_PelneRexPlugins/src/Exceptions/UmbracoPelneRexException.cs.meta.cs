/*
 * Builds exceptions for the Umbraco plugin. Each one carries a message plus resource coordinates
 * (file "Umbraco", group "Plugins", a key) and an exception code. The constructors stamp generic
 * defaults, and each named static factory then replaces the key and code through an object
 * initializer. Every named factory reads its text from PelneRexExceptions.Umbraco. When that
 * class's culture is not invariant, the factory also stores the same entry looked up in the
 * invariant culture. The finished object is passed through AddMetadata, and that call's result is
 * returned; the factories return the exception rather than throwing it.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// ResourceFileName and ResourceGroupName are the same on every path through this class. Only
/// ResourceKey, ExceptionCode, the message text and possibly InvariantMessage vary between
/// factories.
/// </summary>
public class UmbracoPelneRexException : PelneRexException
{
	/// <summary>
	/// Defaults are the key "DynamicMessage" and the code ending in 0000000. They remain only on
	/// the constructor and WithMessage paths, because each named factory overwrites key and code
	/// afterwards.
	/// </summary>
	public UmbracoPelneRexException()
    {
        base.ResourceFileName = "Umbraco";
        base.ResourceGroupName = "Plugins";
        base.ResourceKey = "DynamicMessage";
        base.ExceptionCode = "Plugins-Umbraco-0000000";
    }

    /// <summary>
    /// The caller's text goes to the base unchanged as the message, then the same four defaults as
    /// the parameterless form are applied.
    /// </summary>
    public UmbracoPelneRexException(string message)
        : base(message)
    {
        base.ResourceFileName = "Umbraco";
        base.ResourceGroupName = "Plugins";
        base.ResourceKey = "DynamicMessage";
        base.ExceptionCode = "Plugins-Umbraco-0000000";
    }

    /// <summary>
    /// Keeps inner as the wrapped cause while applying the same defaults, so a caller-written
    /// message can still carry the original failure.
    /// </summary>
    public UmbracoPelneRexException(string message, Exception inner)
        : base(message, inner)
    {
        base.ResourceFileName = "Umbraco";
        base.ResourceGroupName = "Plugins";
        base.ResourceKey = "DynamicMessage";
        base.ExceptionCode = "Plugins-Umbraco-0000000";
    }

	/// <summary>
	/// The attribute repeats, as literals, the code the returned object carries and this method's
	/// own name. Nothing links them at compile time, so a change to one must be copied to the other
	/// by hand.
	/// </summary>
	[ExceptionDisplay("Plugins-Umbraco-0000000", "0000000", "Plugins", "Umbraco", "WithMessage", "UmbracoPelneRexException")]
	public static UmbracoPelneRexException WithMessage(string message)
    {
        return new UmbracoPelneRexException(message).AddMetadata();
    }

	/// <summary>
	/// Same as the one-argument form, but it wraps exception as the cause; this overload has no
	/// ExceptionDisplay attribute.
	/// </summary>
	public static UmbracoPelneRexException WithMessage(string message, Exception exception)
    {
        return new UmbracoPelneRexException(message, exception).AddMetadata();
    }

	[ExceptionDisplay("Plugins-Umbraco-C0B06D9E", "C0B06D9E", "Plugins", "Umbraco", "ContentTypeApplicationJsonWasNotDefineInTheRequestHeader", "UmbracoPelneRexException")]
	public static UmbracoPelneRexException ContentTypeApplicationJsonWasNotDefineInTheRequestHeader()
	{
        // The text comes from the PelneRexExceptions.Umbraco resource class in its current lookup
        // culture, so it may be localized rather than neutral.
        var message = PelneRexExceptions.Umbraco.ContentTypeApplicationJsonWasNotDefineInTheRequestHeader;
	
		// Initializer assignments run after the constructor body, so they replace "DynamicMessage"
		// and the 0000000 code; file and group only repeat the constructor's values.
		var exception = new UmbracoPelneRexException(message)
		{
			ExceptionCode = "Plugins-Umbraco-C0B06D9E",
			ResourceKey = "ContentTypeApplicationJsonWasNotDefineInTheRequestHeader",
			ResourceFileName = "Umbraco",
			ResourceGroupName = "Plugins",
		};
	
		// Under an invariant culture the message is already the neutral text, so the second lookup
		// is skipped and InvariantMessage is not assigned here.
		if (PelneRexExceptions.Umbraco.Culture.IsInvariantUICulture() == false)
		{
			// GetString with the invariant culture reads the neutral resources. The key string
			// must match the property used above.
			exception.InvariantMessage = PelneRexExceptions.Umbraco.ResourceManager.GetString("ContentTypeApplicationJsonWasNotDefineInTheRequestHeader", System.Globalization.CultureInfo.InvariantCulture);
		}

		// AddMetadata runs only after code, key and InvariantMessage are final, and the caller
		// receives its return value rather than the local.
		return exception.AddMetadata();
	}

	[ExceptionDisplay("Plugins-Umbraco-4F55BD53", "4F55BD53", "Plugins", "Umbraco", "ContentTypeMustBeApplicationJsonInTheRequestHeader", "UmbracoPelneRexException")]
	public static UmbracoPelneRexException ContentTypeMustBeApplicationJsonInTheRequestHeader()
	{
        var message = PelneRexExceptions.Umbraco.ContentTypeMustBeApplicationJsonInTheRequestHeader;
	
		var exception = new UmbracoPelneRexException(message)
		{
			ExceptionCode = "Plugins-Umbraco-4F55BD53",
			ResourceKey = "ContentTypeMustBeApplicationJsonInTheRequestHeader",
			ResourceFileName = "Umbraco",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.Umbraco.Culture.IsInvariantUICulture() == false)
		{
			exception.InvariantMessage = PelneRexExceptions.Umbraco.ResourceManager.GetString("ContentTypeMustBeApplicationJsonInTheRequestHeader", System.Globalization.CultureInfo.InvariantCulture);
		}

		return exception.AddMetadata();
	}

	/// <summary>
	/// Takes the failure being wrapped; the local is named pelneRexException because the parameter
	/// already uses the name exception.
	/// </summary>
	[ExceptionDisplay("Plugins-Umbraco-784C001B", "784C001B", "Plugins", "Umbraco", "FailedToCreateNewUmbracoConnectorObject", "UmbracoPelneRexException")]
	public static UmbracoPelneRexException FailedToCreateNewUmbracoConnectorObject(Exception exception)
	{
        var message = PelneRexExceptions.Umbraco.FailedToCreateNewUmbracoConnectorObject;
	
		// The two-argument constructor makes the passed exception the InnerException of the
		// result.
		var pelneRexException = new UmbracoPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-Umbraco-784C001B",
			ResourceKey = "FailedToCreateNewUmbracoConnectorObject",
			ResourceFileName = "Umbraco",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.Umbraco.Culture.IsInvariantUICulture() == false)
		{
			pelneRexException.InvariantMessage = PelneRexExceptions.Umbraco.ResourceManager.GetString("FailedToCreateNewUmbracoConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
		}

		return pelneRexException.AddMetadata();
	}

	/// <summary>
	/// This factory builds a fixed message with no inner exception. The ResourceKey literal must
	/// name the same entry as the property read first, or the message and InvariantMessage will
	/// describe different things.
	/// </summary>
	[ExceptionDisplay("Plugins-Umbraco-99FB89F9", "99FB89F9", "Plugins", "Umbraco", "FileIsEmpty", "UmbracoPelneRexException")]
	public static UmbracoPelneRexException FileIsEmpty()
	{
        var message = PelneRexExceptions.Umbraco.FileIsEmpty;
	
		var exception = new UmbracoPelneRexException(message)
		{
			ExceptionCode = "Plugins-Umbraco-99FB89F9",
			ResourceKey = "FileIsEmpty",
			ResourceFileName = "Umbraco",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.Umbraco.Culture.IsInvariantUICulture() == false)
		{
			exception.InvariantMessage = PelneRexExceptions.Umbraco.ResourceManager.GetString("FileIsEmpty", System.Globalization.CultureInfo.InvariantCulture);
		}

		return exception.AddMetadata();
	}

	[ExceptionDisplay("Plugins-Umbraco-6B381FC7", "6B381FC7", "Plugins", "Umbraco", "TheFileDoesNotExists", "UmbracoPelneRexException")]
	public static UmbracoPelneRexException TheFileDoesNotExists()
	{
        var message = PelneRexExceptions.Umbraco.TheFileDoesNotExists;
	
		var exception = new UmbracoPelneRexException(message)
		{
			ExceptionCode = "Plugins-Umbraco-6B381FC7",
			ResourceKey = "TheFileDoesNotExists",
			ResourceFileName = "Umbraco",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.Umbraco.Culture.IsInvariantUICulture() == false)
		{
			exception.InvariantMessage = PelneRexExceptions.Umbraco.ResourceManager.GetString("TheFileDoesNotExists", System.Globalization.CultureInfo.InvariantCulture);
		}

		return exception.AddMetadata();
	}

	[ExceptionDisplay("Plugins-Umbraco-656BC495", "656BC495", "Plugins", "Umbraco", "ThePasswordIsNotProvidedInTheHeaderAsXRPIPassword", "UmbracoPelneRexException")]
	public static UmbracoPelneRexException ThePasswordIsNotProvidedInTheHeaderAsXRPIPassword()
	{
        var message = PelneRexExceptions.Umbraco.ThePasswordIsNotProvidedInTheHeaderAsXRPIPassword;
	
		var exception = new UmbracoPelneRexException(message)
		{
			ExceptionCode = "Plugins-Umbraco-656BC495",
			ResourceKey = "ThePasswordIsNotProvidedInTheHeaderAsXRPIPassword",
			ResourceFileName = "Umbraco",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.Umbraco.Culture.IsInvariantUICulture() == false)
		{
			exception.InvariantMessage = PelneRexExceptions.Umbraco.ResourceManager.GetString("ThePasswordIsNotProvidedInTheHeaderAsXRPIPassword", System.Globalization.CultureInfo.InvariantCulture);
		}

		return exception.AddMetadata();
	}

	[ExceptionDisplay("Plugins-Umbraco-2E7FB002", "2E7FB002", "Plugins", "Umbraco", "UnauthorizedAccess", "UmbracoPelneRexException")]
	public static UmbracoPelneRexException UnauthorizedAccess()
	{
        var message = PelneRexExceptions.Umbraco.UnauthorizedAccess;
	
		var exception = new UmbracoPelneRexException(message)
		{
			ExceptionCode = "Plugins-Umbraco-2E7FB002",
			ResourceKey = "UnauthorizedAccess",
			ResourceFileName = "Umbraco",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.Umbraco.Culture.IsInvariantUICulture() == false)
		{
			exception.InvariantMessage = PelneRexExceptions.Umbraco.ResourceManager.GetString("UnauthorizedAccess", System.Globalization.CultureInfo.InvariantCulture);
		}

		return exception.AddMetadata();
	}

	/// <summary>
	/// Same four steps as the factories above: read the resource property, set code and key in the
	/// initializer, do the optional invariant lookup, call AddMetadata.
	/// </summary>
	[ExceptionDisplay("Plugins-Umbraco-93E08F5B", "93E08F5B", "Plugins", "Umbraco", "UsersMembershipProviderEntryWasNotFound", "UmbracoPelneRexException")]
	public static UmbracoPelneRexException UsersMembershipProviderEntryWasNotFound()
	{
        var message = PelneRexExceptions.Umbraco.UsersMembershipProviderEntryWasNotFound;
	
		var exception = new UmbracoPelneRexException(message)
		{
			ExceptionCode = "Plugins-Umbraco-93E08F5B",
			ResourceKey = "UsersMembershipProviderEntryWasNotFound",
			ResourceFileName = "Umbraco",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.Umbraco.Culture.IsInvariantUICulture() == false)
		{
			exception.InvariantMessage = PelneRexExceptions.Umbraco.ResourceManager.GetString("UsersMembershipProviderEntryWasNotFound", System.Globalization.CultureInfo.InvariantCulture);
		}

		return exception.AddMetadata();
	}
}
