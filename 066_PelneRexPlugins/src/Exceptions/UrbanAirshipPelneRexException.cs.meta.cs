/*
 * Builds exceptions for the UrbanAirship plugin with the same pattern as its sibling classes.
 * Constructors set the file "UrbanAirship", the group "Plugins", a "DynamicMessage" key and a
 * 0000000 code. Static factories override key and code in an object initializer and read their
 * text from PelneRexExceptions.UrbanAirship. When that class's culture is not invariant, they also
 * keep the neutral-culture text as InvariantMessage. One factory fills a placeholder with
 * string.Format for both texts. Some factories wrap a caller's exception as the cause and others
 * take no arguments, and every path ends by returning the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// Only the message, ResourceKey, ExceptionCode, InvariantMessage and an optional inner exception
/// differ between the objects this class produces.
/// </summary>
public class UrbanAirshipPelneRexException : PelneRexException
{
	/// <summary>
	/// These defaults describe a caller-supplied message. Every named factory below overwrites key
	/// and code, so only the constructors and WithMessage leave them in place.
	/// </summary>
	public UrbanAirshipPelneRexException()
    {
        base.ResourceFileName = "UrbanAirship";
        base.ResourceGroupName = "Plugins";
        base.ResourceKey = "DynamicMessage";
        base.ExceptionCode = "Plugins-UrbanAirship-0000000";
    }

    public UrbanAirshipPelneRexException(string message)
        : base(message)
    {
        base.ResourceFileName = "UrbanAirship";
        base.ResourceGroupName = "Plugins";
        base.ResourceKey = "DynamicMessage";
        base.ExceptionCode = "Plugins-UrbanAirship-0000000";
    }

    /// <summary>
    /// Keeps inner as the cause while applying the same defaults as the other constructors.
    /// </summary>
    public UrbanAirshipPelneRexException(string message, Exception inner)
        : base(message, inner)
    {
        base.ResourceFileName = "UrbanAirship";
        base.ResourceGroupName = "Plugins";
        base.ResourceKey = "DynamicMessage";
        base.ExceptionCode = "Plugins-UrbanAirship-0000000";
    }

	/// <summary>
	/// The first attribute argument must equal the ExceptionCode the method produces, and the fifth
	/// its own name. Both are plain literals, so they are kept in step by hand.
	/// </summary>
	[ExceptionDisplay("Plugins-UrbanAirship-0000000", "0000000", "Plugins", "UrbanAirship", "WithMessage", "UrbanAirshipPelneRexException")]
	public static UrbanAirshipPelneRexException WithMessage(string message)
    {
        return new UrbanAirshipPelneRexException(message).AddMetadata();
    }

	/// <summary>
	/// Wraps exception as the cause; this overload has no ExceptionDisplay attribute, so only the
	/// one-argument form is annotated for the shared code.
	/// </summary>
	public static UrbanAirshipPelneRexException WithMessage(string message, Exception exception)
    {
        return new UrbanAirshipPelneRexException(message, exception).AddMetadata();
    }

	/// <summary>
	/// The caught failure is kept as InnerException, while the message comes from the resource
	/// entry rather than from the wrapped exception.
	/// </summary>
	[ExceptionDisplay("Plugins-UrbanAirship-C35C3C82", "C35C3C82", "Plugins", "UrbanAirship", "AirshipRootFolderCannotBeRetrieved", "UrbanAirshipPelneRexException")]
	public static UrbanAirshipPelneRexException AirshipRootFolderCannotBeRetrieved(Exception exception)
	{
        var message = PelneRexExceptions.UrbanAirship.AirshipRootFolderCannotBeRetrieved;
	
		// Initializer values replace the constructor's "DynamicMessage" key and 0000000 code,
		// because initializers run after the constructor body.
		var pelneRexException = new UrbanAirshipPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-UrbanAirship-C35C3C82",
			ResourceKey = "AirshipRootFolderCannotBeRetrieved",
			ResourceFileName = "UrbanAirship",
			ResourceGroupName = "Plugins",
		};
	
		// The second lookup happens only when the resource culture is not invariant; otherwise the
		// message is already neutral and InvariantMessage is left untouched here.
		if (PelneRexExceptions.UrbanAirship.Culture.IsInvariantUICulture() == false)
		{
			pelneRexException.InvariantMessage = PelneRexExceptions.UrbanAirship.ResourceManager.GetString("AirshipRootFolderCannotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
		}

		// AddMetadata is applied last, after every property is final, and its result is what the
		// caller receives.
		return pelneRexException.AddMetadata();
	}

	[ExceptionDisplay("Plugins-UrbanAirship-CE8F2E5", "CE8F2E5", "Plugins", "UrbanAirship", "ErrorBuildingAirshipNotificationUsers", "UrbanAirshipPelneRexException")]
	public static UrbanAirshipPelneRexException ErrorBuildingAirshipNotificationUsers(Exception exception)
	{
        var message = PelneRexExceptions.UrbanAirship.ErrorBuildingAirshipNotificationUsers;
	
		var pelneRexException = new UrbanAirshipPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-UrbanAirship-CE8F2E5",
			ResourceKey = "ErrorBuildingAirshipNotificationUsers",
			ResourceFileName = "UrbanAirship",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.UrbanAirship.Culture.IsInvariantUICulture() == false)
		{
			pelneRexException.InvariantMessage = PelneRexExceptions.UrbanAirship.ResourceManager.GetString("ErrorBuildingAirshipNotificationUsers", System.Globalization.CultureInfo.InvariantCulture);
		}

		return pelneRexException.AddMetadata();
	}

	/// <summary>
	/// arg0 is typed object so any value can fill the resource template's {0} item; string.Format
	/// renders a null argument as an empty string.
	/// </summary>
	[ExceptionDisplay("Plugins-UrbanAirship-AE05E158", "AE05E158", "Plugins", "UrbanAirship", "FailedToDeleteFileDeleteItManually", "UrbanAirshipPelneRexException")]
	public static UrbanAirshipPelneRexException FailedToDeleteFileDeleteItManually(
		object arg0)
	{
        // The localized template is formatted with arg0. For example, a template containing {0}
        // with arg0 "a.txt" yields the template text with a.txt in place of {0}.
        var message = string.Format(
			PelneRexExceptions.UrbanAirship.FailedToDeleteFileDeleteItManually,
			arg0);
	
		var exception = new UrbanAirshipPelneRexException(message)
		{
			ExceptionCode = "Plugins-UrbanAirship-AE05E158",
			ResourceKey = "FailedToDeleteFileDeleteItManually",
			ResourceFileName = "UrbanAirship",
			ResourceGroupName = "Plugins",
		};
	
		// The invariant text is formatted with the same arg0, so both messages name the same
		// value. If GetString finds no entry it returns null, and string.Format would then throw
		// ArgumentNullException.
		if (PelneRexExceptions.UrbanAirship.Culture.IsInvariantUICulture() == false)
		{
			exception.InvariantMessage = string.Format(PelneRexExceptions.UrbanAirship.ResourceManager.GetString("FailedToDeleteFileDeleteItManually", System.Globalization.CultureInfo.InvariantCulture),
				arg0);
		}

		return exception.AddMetadata();
	}

	/// <summary>
	/// No arguments and no inner exception, so the caller's parse failure is not attached to the
	/// result.
	/// </summary>
	[ExceptionDisplay("Plugins-UrbanAirship-E0D0A49", "E0D0A49", "Plugins", "UrbanAirship", "FailedToDeserializeJSONPayload", "UrbanAirshipPelneRexException")]
	public static UrbanAirshipPelneRexException FailedToDeserializeJSONPayload()
	{
        var message = PelneRexExceptions.UrbanAirship.FailedToDeserializeJSONPayload;
	
		var exception = new UrbanAirshipPelneRexException(message)
		{
			ExceptionCode = "Plugins-UrbanAirship-E0D0A49",
			ResourceKey = "FailedToDeserializeJSONPayload",
			ResourceFileName = "UrbanAirship",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.UrbanAirship.Culture.IsInvariantUICulture() == false)
		{
			exception.InvariantMessage = PelneRexExceptions.UrbanAirship.ResourceManager.GetString("FailedToDeserializeJSONPayload", System.Globalization.CultureInfo.InvariantCulture);
		}

		return exception.AddMetadata();
	}

	/// <summary>
	/// Wraps the underlying failure as InnerException; the local is named pelneRexException because
	/// the parameter already takes the name exception.
	/// </summary>
	[ExceptionDisplay("Plugins-UrbanAirship-E5F54C13", "E5F54C13", "Plugins", "UrbanAirship", "FailedToGetTrackingTable", "UrbanAirshipPelneRexException")]
	public static UrbanAirshipPelneRexException FailedToGetTrackingTable(Exception exception)
	{
        var message = PelneRexExceptions.UrbanAirship.FailedToGetTrackingTable;
	
		var pelneRexException = new UrbanAirshipPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-UrbanAirship-E5F54C13",
			ResourceKey = "FailedToGetTrackingTable",
			ResourceFileName = "UrbanAirship",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.UrbanAirship.Culture.IsInvariantUICulture() == false)
		{
			pelneRexException.InvariantMessage = PelneRexExceptions.UrbanAirship.ResourceManager.GetString("FailedToGetTrackingTable", System.Globalization.CultureInfo.InvariantCulture);
		}

		return pelneRexException.AddMetadata();
	}

	[ExceptionDisplay("Plugins-UrbanAirship-9A2BE051", "9A2BE051", "Plugins", "UrbanAirship", "JSONPayloadIsMissingTheNotificationObject", "UrbanAirshipPelneRexException")]
	public static UrbanAirshipPelneRexException JSONPayloadIsMissingTheNotificationObject()
	{
        var message = PelneRexExceptions.UrbanAirship.JSONPayloadIsMissingTheNotificationObject;
	
		var exception = new UrbanAirshipPelneRexException(message)
		{
			ExceptionCode = "Plugins-UrbanAirship-9A2BE051",
			ResourceKey = "JSONPayloadIsMissingTheNotificationObject",
			ResourceFileName = "UrbanAirship",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.UrbanAirship.Culture.IsInvariantUICulture() == false)
		{
			exception.InvariantMessage = PelneRexExceptions.UrbanAirship.ResourceManager.GetString("JSONPayloadIsMissingTheNotificationObject", System.Globalization.CultureInfo.InvariantCulture);
		}

		return exception.AddMetadata();
	}

	/// <summary>
	/// The message and key are fixed; throwing the result is left to the caller, like every other
	/// factory here.
	/// </summary>
	[ExceptionDisplay("Plugins-UrbanAirship-8AB2D769", "8AB2D769", "Plugins", "UrbanAirship", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "UrbanAirshipPelneRexException")]
	public static UrbanAirshipPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
	{
        var message = PelneRexExceptions.UrbanAirship.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;
	
		var exception = new UrbanAirshipPelneRexException(message)
		{
			ExceptionCode = "Plugins-UrbanAirship-8AB2D769",
			ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated",
			ResourceFileName = "UrbanAirship",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.UrbanAirship.Culture.IsInvariantUICulture() == false)
		{
			exception.InvariantMessage = PelneRexExceptions.UrbanAirship.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
		}

		return exception.AddMetadata();
	}

	[ExceptionDisplay("Plugins-UrbanAirship-8AFCA306", "8AFCA306", "Plugins", "UrbanAirship", "NoPushNotificationHasBeenSent", "UrbanAirshipPelneRexException")]
	public static UrbanAirshipPelneRexException NoPushNotificationHasBeenSent()
	{
        var message = PelneRexExceptions.UrbanAirship.NoPushNotificationHasBeenSent;
	
		var exception = new UrbanAirshipPelneRexException(message)
		{
			ExceptionCode = "Plugins-UrbanAirship-8AFCA306",
			ResourceKey = "NoPushNotificationHasBeenSent",
			ResourceFileName = "UrbanAirship",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.UrbanAirship.Culture.IsInvariantUICulture() == false)
		{
			exception.InvariantMessage = PelneRexExceptions.UrbanAirship.ResourceManager.GetString("NoPushNotificationHasBeenSent", System.Globalization.CultureInfo.InvariantCulture);
		}

		return exception.AddMetadata();
	}

	[ExceptionDisplay("Plugins-UrbanAirship-96CDDAD8", "96CDDAD8", "Plugins", "UrbanAirship", "OfferContentIDIsMissing", "UrbanAirshipPelneRexException")]
	public static UrbanAirshipPelneRexException OfferContentIDIsMissing()
	{
        var message = PelneRexExceptions.UrbanAirship.OfferContentIDIsMissing;
	
		var exception = new UrbanAirshipPelneRexException(message)
		{
			ExceptionCode = "Plugins-UrbanAirship-96CDDAD8",
			ResourceKey = "OfferContentIDIsMissing",
			ResourceFileName = "UrbanAirship",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.UrbanAirship.Culture.IsInvariantUICulture() == false)
		{
			exception.InvariantMessage = PelneRexExceptions.UrbanAirship.ResourceManager.GetString("OfferContentIDIsMissing", System.Globalization.CultureInfo.InvariantCulture);
		}

		return exception.AddMetadata();
	}

	/// <summary>
	/// This entry is separate from AirshipRootFolderCannotBeRetrieved, with its own key and code,
	/// even though both wrap an exception with the same steps.
	/// </summary>
	[ExceptionDisplay("Plugins-UrbanAirship-DE0EC82E", "DE0EC82E", "Plugins", "UrbanAirship", "UrbanAirshipRootFolderCannotBeRetrieved", "UrbanAirshipPelneRexException")]
	public static UrbanAirshipPelneRexException UrbanAirshipRootFolderCannotBeRetrieved(Exception exception)
	{
        var message = PelneRexExceptions.UrbanAirship.UrbanAirshipRootFolderCannotBeRetrieved;
	
		var pelneRexException = new UrbanAirshipPelneRexException(message, exception)
		{
			ExceptionCode = "Plugins-UrbanAirship-DE0EC82E",
			ResourceKey = "UrbanAirshipRootFolderCannotBeRetrieved",
			ResourceFileName = "UrbanAirship",
			ResourceGroupName = "Plugins",
		};
	
		if (PelneRexExceptions.UrbanAirship.Culture.IsInvariantUICulture() == false)
		{
			pelneRexException.InvariantMessage = PelneRexExceptions.UrbanAirship.ResourceManager.GetString("UrbanAirshipRootFolderCannotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
		}

		return pelneRexException.AddMetadata();
	}

        /// <summary>
        /// Same outcome as the factories above, written with an explicit variable type, a negation
        /// instead of == false, and an explicit type argument on AddMetadata.
        /// </summary>
        [ExceptionDisplay("Plugins-UrbanAirship-9A8639C6", "9A8639C6", "Plugins", "UrbanAirship", "FailedToCreateNewAirshipChannelObject", "UrbanAirshipPelneRexException")]
        public static UrbanAirshipPelneRexException FailedToCreateNewAirshipChannelObject()
        {
            // The resource property is read inline in the constructor call instead of through a
            // separate message variable; the initializer then overrides key and code as elsewhere.
            UrbanAirshipPelneRexException result = new UrbanAirshipPelneRexException(PelneRexExceptions.UrbanAirship.FailedToCreateNewAirshipChannelObject)
            {
                ExceptionCode = "Plugins-UrbanAirship-9A8639C6",
                ResourceKey = "FailedToCreateNewAirshipChannelObject",
                ResourceFileName = "UrbanAirship",
                ResourceGroupName = "Plugins",
            };
            // The resource string is looked up by name a second time, in the invariant culture, to
            // give a message that does not depend on the user's language. When the resource
            // culture is already invariant, InvariantMessage is never assigned here.
            if (!PelneRexExceptions.UrbanAirship.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.UrbanAirship.ResourceManager.GetString("FailedToCreateNewAirshipChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The type argument names UrbanAirshipPelneRexException explicitly, so the value
            // returned has this class's type for callers.
            return result.AddMetadata<UrbanAirshipPelneRexException>();
        }
}
