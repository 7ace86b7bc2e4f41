/*
 * Builds WebServicesException instances that each carry an error code, a resource key and the
 * names of the resource file and group the text came from. The three constructors stamp a generic
 * identity: the "DynamicMessage" key and the code ending in seven zeros. WithMessage keeps that
 * identity around caller-supplied text. Each named factory reads its template from the generated
 * WebServices resource class in that class's culture, fills it with String.Format where it has
 * arguments, and then replaces the code and key with its own. When that culture is not the
 * invariant UI culture, the factory formats the same key again from the invariant culture into
 * InvariantMessage. Every factory ends by calling AddMetadata and returns that call's result.
 */
using System;
using System.Text;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Uses ResourceFileName, ResourceGroupName, ResourceKey, ExceptionCode and InvariantMessage,
    /// none of which is declared in this class, so they come from PelneRexException. All three
    /// constructors fill the first four with the same generic values. The static factories below
    /// then overwrite ExceptionCode and ResourceKey with values tied to one resource entry.
    /// </summary>
    public class WebServicesException : PelneRexException
    {
        /// <summary>
        /// Passes no message to the base constructor but still stamps the generic identity. An
        /// exception built this way therefore reports the DynamicMessage key and the generic code
        /// whatever its Message turns out to be.
        /// </summary>
        public WebServicesException()
        {
            // These four assignments are repeated in each constructor. If one default changes, the
            // other two constructors need the same change, or instances will differ depending on
            // which overload built them.
            ResourceFileName = "WebServices";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            // The generic code ends in zeros. Every named factory replaces it with its own suffix,
            // and that suffix also appears in the factory's ExceptionDisplay attribute.
            ExceptionCode = "Shared-WebServices-0000000";
        }

        /// <summary>
        /// Hands the caller's text to the base constructor unchanged. No resource lookup takes
        /// place, which is why the key stays DynamicMessage rather than naming a resource entry.
        /// </summary>
        public WebServicesException(string message)
            : base(message)
        {
            ResourceFileName = "WebServices";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-WebServices-0000000";
        }

        /// <summary>
        /// Behaves like the message-only overload but also passes inner to the base constructor.
        /// The factories that wrap a cause build their instance through this overload.
        /// </summary>
        public WebServicesException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "WebServices";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-WebServices-0000000";
        }

        /// <summary>
        /// Registered under the generic code. InvariantMessage is not assigned on this path,
        /// because the caller's text comes from no resource entry and so has no invariant-culture
        /// version to look up.
        /// </summary>
        [global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-0000000", "0000000", "Shared", "WebServices", "WithMessage", "WebServicesException")]
        public static WebServicesException WithMessage(string message)
        {
            // AddMetadata runs on the freshly built instance, and its return value is what the
            // caller receives, typed as WebServicesException.
            return new WebServicesException(message).AddMetadata();
        }

        /// <summary>
        /// This overload has no ExceptionDisplay attribute, unlike the single-argument one.
        /// Anything that lists those attributes therefore sees a single WithMessage entry, and that
        /// entry does not take an inner exception.
        /// </summary>
        public static WebServicesException WithMessage(string message, Exception exception)
        {
            return new WebServicesException(message, exception).AddMetadata();
        }
         
		/// <summary>
		/// The attribute repeats the values the body assigns. Its first argument equals
		/// ExceptionCode, its third ResourceGroupName, its fourth ResourceFileName and its fifth
		/// ResourceKey. When a code or key changes, both places must be edited, or the attribute
		/// and the thrown exception will disagree.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-6E13C1D8", "6E13C1D8", "Shared", "WebServices", "ApplicationPoolCouldNotBeLoaded", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException ApplicationPoolCouldNotBeLoaded(object arg0)
        {
			// String.Format puts arg0 in place of {0} in the localized template. For a template
			// such as "Pool {0} failed" and arg0 "Default", the message is "Pool Default failed".
			// A null arg0 is inserted as an empty string.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ApplicationPoolCouldNotBeLoaded, arg0);
            // The message-only constructor first stamps the generic DynamicMessage identity. The
            // assignments below must come after construction so that they replace it.
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-6E13C1D8";
            exception.ResourceKey = "ApplicationPoolCouldNotBeLoaded";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            // The invariant text is needed only when the resource class's Culture is not the
            // invariant UI culture. When it is, the localized message above was already read from
            // the invariant culture, and InvariantMessage is not set here.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 // GetString with CultureInfo.InvariantCulture reads the neutral resources. The
                 // key string must match the resource name exactly. With an unknown key GetString
                 // returns null, and String.Format then throws ArgumentNullException instead of
                 // producing the exception.
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("ApplicationPoolCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata is called last, so it receives the instance after its code, key and
            // messages have all been set.
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Takes one argument, so the resource template may refer only to {0}. A {1} in it would
		/// make String.Format throw FormatException, because no second value is passed.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-5D615859", "5D615859", "Shared", "WebServices", "ApplicationPoolDoesNotExist", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException ApplicationPoolDoesNotExist(object arg0)
        {
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ApplicationPoolDoesNotExist, arg0);
            // The local is named exception because no parameter here has that name. Factories that
            // accept an inner Exception call their local re instead.
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-5D615859";
            exception.ResourceKey = "ApplicationPoolDoesNotExist";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            // The check reads the same Culture property that the localized message above was read
            // in. Whether InvariantMessage gets filled therefore follows that property and nothing
            // else.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("ApplicationPoolDoesNotExist", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Has its own code and resource key, separate from ApplicationPoolDoesNotExist, although
		/// both take a single argument. Code that matches on ExceptionCode can therefore tell the
		/// two cases apart.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-6C37931B", "6C37931B", "Shared", "WebServices", "ApplicationPoolSpecifiedDoesNotExist", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException ApplicationPoolSpecifiedDoesNotExist(object arg0)
        {
			// No IFormatProvider is passed, so String.Format formats arg0 with the current thread
			// culture. A numeric or date argument follows that culture's conventions.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ApplicationPoolSpecifiedDoesNotExist, arg0);
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-6C37931B";
            exception.ResourceKey = "ApplicationPoolSpecifiedDoesNotExist";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 // The invariant-culture template is filled with the same arg0 and again without a
                 // format provider. Only the template text is invariant; the inserted value is
                 // still formatted with the current culture.
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("ApplicationPoolSpecifiedDoesNotExist", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// A factory with no parameters. The message carries no runtime detail, so every instance
		/// from it has the same text for a given resource culture.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-65040E14", "65040E14", "Shared", "WebServices", "CouldNoConnectToIISToCreateNewSite", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException CouldNoConnectToIISToCreateNewSite()
        {
			// The resource string is used as it is, without String.Format. Braces in the template
			// stay in the message literally, and no placeholders are filled.
			var message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.CouldNoConnectToIISToCreateNewSite;
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-65040E14";
            exception.ResourceKey = "CouldNoConnectToIISToCreateNewSite";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 // The invariant copy is not formatted either; it is the raw invariant resource
                 // string for the same key.
                 exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("CouldNoConnectToIISToCreateNewSite", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// The two arguments fill {0} and {1} of the template in that order. Swapping them at the
		/// call site swaps their places in the text without raising any error.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-9905F551", "9905F551", "Shared", "WebServices", "CouldNotDeleteServiceErrorCode", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException CouldNotDeleteServiceErrorCode(object arg0, object arg1)
        {
			// With a template "Delete {0} failed: {1}", arg0 "Svc" and arg1 5 give "Delete Svc
			// failed: 5". If the template leaves out one of the indexes, that argument is dropped
			// from the message without any error.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.CouldNotDeleteServiceErrorCode, arg0, arg1);
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-9905F551";
            exception.ResourceKey = "CouldNotDeleteServiceErrorCode";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 // Both arguments are passed again in the same order, so the localized and the
                 // invariant messages show the same values.
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("CouldNotDeleteServiceErrorCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Builds its exception without a cause, because the message-only constructor is used and
		/// no inner exception is passed to the base constructor.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-AD9954BC", "AD9954BC", "Shared", "WebServices", "CouldNotFindSiteIDForSiteName", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException CouldNotFindSiteIDForSiteName(object arg0)
        {
			// arg0 is typed object, so any value is accepted. It reaches the text through its
			// formatted string form, and a null leaves an empty gap where {0} stood.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.CouldNotFindSiteIDForSiteName, arg0);
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-AD9954BC";
            exception.ResourceKey = "CouldNotFindSiteIDForSiteName";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("CouldNotFindSiteIDForSiteName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Takes two values and no cause. FailedToGetStatusForSiteOnIISServer further down takes
		/// the same two values plus an inner exception.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-31B6A079", "31B6A079", "Shared", "WebServices", "CouldNotFindSiteOnIISServer", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException CouldNotFindSiteOnIISServer(object arg0, object arg1)
        {
			// arg0 fills {0} and arg1 fills {1}. For a template "{0} not on {1}", the values
			// ("Site", "Srv") give "Site not on Srv".
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.CouldNotFindSiteOnIISServer, arg0, arg1);
            var exception = new WebServicesException(message);
			
			// Replaces the generic code set by the constructor. Without this line the exception
			// would carry the code ending in zeros, like one built by WithMessage.
			exception.ExceptionCode = "Shared-WebServices-31B6A079";
            exception.ResourceKey = "CouldNotFindSiteOnIISServer";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("CouldNotFindSiteOnIISServer", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Parameterless, like SiteAlreadyExists and SiteDoesNotExist, so the text holds no name,
		/// ID or other value from the failing call.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-8EE43124", "8EE43124", "Shared", "WebServices", "CreateNewSiteMethodReturnedNoSiteID", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException CreateNewSiteMethodReturnedNoSiteID()
        {
			var message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.CreateNewSiteMethodReturnedNoSiteID;
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-8EE43124";
            // The key set here is the same string passed to GetString below, and it matches the
            // name of the resource property read above. All three refer to one resource entry.
            exception.ResourceKey = "CreateNewSiteMethodReturnedNoSiteID";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("CreateNewSiteMethodReturnedNoSiteID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// The inner Exception comes first in the parameter list, before the values to format.
		/// Every factory here that wraps a cause uses this order.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-2181E5F5", "2181E5F5", "Shared", "WebServices", "FailedSetDescriptionForService", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedSetDescriptionForService(Exception exception, object arg0)
        {
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedSetDescriptionForService, arg0);
            // The two-argument constructor hands exception to the base constructor as its inner
            // argument. The local is named re because the name exception is already taken by the
            // parameter.
            var re = new WebServicesException(message, exception);
			
			// ExceptionCode changes from the generic value to this factory's code, which matches
			// the first argument of the attribute above the method.
			re.ExceptionCode = "Shared-WebServices-2181E5F5";
            re.ResourceKey = "FailedSetDescriptionForService";
            re.ResourceFileName = "WebServices";
            re.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 re.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedSetDescriptionForService", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return re.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Takes a cause and two values. The cause does not appear in the formatted message; it is
		/// passed only as the inner exception.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-F86E79DC", "F86E79DC", "Shared", "WebServices", "FailedToAssignVirtualDirectoryToApplicationPool", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedToAssignVirtualDirectoryToApplicationPool(Exception exception, object arg0, object arg1)
        {
			// Only arg0 and arg1 are used for formatting; the exception parameter is not passed to
			// String.Format.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedToAssignVirtualDirectoryToApplicationPool, arg0, arg1);
            var re = new WebServicesException(message, exception);
			
			re.ExceptionCode = "Shared-WebServices-F86E79DC";
            re.ResourceKey = "FailedToAssignVirtualDirectoryToApplicationPool";
            re.ResourceFileName = "WebServices";
            re.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 // The invariant copy uses the same two argument values, so it shows exactly what
                 // the localized message shows, only in the invariant template.
                 re.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedToAssignVirtualDirectoryToApplicationPool", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return re.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Does not check exception for null; the value goes straight to the base constructor
		/// together with the formatted message.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-E3BD871F", "E3BD871F", "Shared", "WebServices", "FailedToCheckIfPortNumberIsCurrentlyInUseWithinIIS", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedToCheckIfPortNumberIsCurrentlyInUseWithinIIS(Exception exception, object arg0)
        {
			// The template sees only arg0. Any detail about why the check failed has to be read
			// from the wrapped exception, not from this text.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedToCheckIfPortNumberIsCurrentlyInUseWithinIIS, arg0);
            var re = new WebServicesException(message, exception);
			
			re.ExceptionCode = "Shared-WebServices-E3BD871F";
            re.ResourceKey = "FailedToCheckIfPortNumberIsCurrentlyInUseWithinIIS";
            re.ResourceFileName = "WebServices";
            re.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 // This line runs only on the non-invariant branch. On the other branch the
                 // instance keeps whatever InvariantMessage the base gave it.
                 re.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedToCheckIfPortNumberIsCurrentlyInUseWithinIIS", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return re.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Wraps a failure of the existence check itself. FailedToFindVirtualDirectorySpecified
		/// below covers a directory that was searched for and not found, and it takes no cause.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-AB8EA683", "AB8EA683", "Shared", "WebServices", "FailedToCheckWhetherVirtualDirectoryExists", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedToCheckWhetherVirtualDirectoryExists(Exception exception, object arg0)
        {
			// arg0 is the only value in the text. The inner exception is kept apart from the
			// message so that its own type and stack stay intact.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedToCheckWhetherVirtualDirectoryExists, arg0);
            var re = new WebServicesException(message, exception);
			
			re.ExceptionCode = "Shared-WebServices-AB8EA683";
            re.ResourceKey = "FailedToCheckWhetherVirtualDirectoryExists";
            re.ResourceFileName = "WebServices";
            re.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 re.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedToCheckWhetherVirtualDirectoryExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return re.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// One value and a cause. The code, the key and the attribute all change together with this
		/// factory, while the file and group names are the same as in every other factory.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-9CD3AD79", "9CD3AD79", "Shared", "WebServices", "FailedToCreateAppPoolInIISWithTheName", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedToCreateAppPoolInIISWithTheName(Exception exception, object arg0)
        {
			// The message is built before the exception exists, because the constructor takes the
			// finished text; it cannot be set afterwards through these properties.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedToCreateAppPoolInIISWithTheName, arg0);
            var re = new WebServicesException(message, exception);
			
			re.ExceptionCode = "Shared-WebServices-9CD3AD79";
            re.ResourceKey = "FailedToCreateAppPoolInIISWithTheName";
            re.ResourceFileName = "WebServices";
            re.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 re.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedToCreateAppPoolInIISWithTheName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return re.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Two values and a cause, the same shape as
		/// FailedToAssignVirtualDirectoryToApplicationPool. The two factories differ only in their
		/// code, key and template.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-189451B", "189451B", "Shared", "WebServices", "FailedToCreateTheVirtualDirectoryUsingPhysicalPath", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedToCreateTheVirtualDirectoryUsingPhysicalPath(Exception exception, object arg0, object arg1)
        {
			// arg0 and arg1 go into the template in order. A template that uses {1} before {0}
			// still receives arg1 at {1}, because placeholders are filled by index, not by
			// position in the text.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedToCreateTheVirtualDirectoryUsingPhysicalPath, arg0, arg1);
            var re = new WebServicesException(message, exception);
			
			re.ExceptionCode = "Shared-WebServices-189451B";
            re.ResourceKey = "FailedToCreateTheVirtualDirectoryUsingPhysicalPath";
            re.ResourceFileName = "WebServices";
            re.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 re.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedToCreateTheVirtualDirectoryUsingPhysicalPath", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return re.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Takes only a cause. The message is fixed resource text, so all detail about the failure
		/// sits in the inner exception.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-15965AA9", "15965AA9", "Shared", "WebServices", "FailedToDiscoverIIS6ApplicationSettings", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedToDiscoverIIS6ApplicationSettings(Exception exception)
        {
			// The template is read directly rather than formatted. Because there are no arguments,
			// the text cannot fail through a FormatException.
			var message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedToDiscoverIIS6ApplicationSettings;
            var re = new WebServicesException(message, exception);
			
			re.ExceptionCode = "Shared-WebServices-15965AA9";
            re.ResourceKey = "FailedToDiscoverIIS6ApplicationSettings";
            re.ResourceFileName = "WebServices";
            re.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 re.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedToDiscoverIIS6ApplicationSettings", System.Globalization.CultureInfo.InvariantCulture);
            }
            return re.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Mirrors the factory above with its own code, key and template. The two bodies are
		/// otherwise identical, so a change to one usually belongs in the other as well.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-F33D9DA4", "F33D9DA4", "Shared", "WebServices", "FailedToDiscoverIIS7ApplicationSettings", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedToDiscoverIIS7ApplicationSettings(Exception exception)
        {
			var message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedToDiscoverIIS7ApplicationSettings;
            var re = new WebServicesException(message, exception);
			
			re.ExceptionCode = "Shared-WebServices-F33D9DA4";
            re.ResourceKey = "FailedToDiscoverIIS7ApplicationSettings";
            re.ResourceFileName = "WebServices";
            re.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 re.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedToDiscoverIIS7ApplicationSettings", System.Globalization.CultureInfo.InvariantCulture);
            }
            return re.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Takes one value and no cause. It reports that a lookup finished without finding
		/// anything, whereas the FailedToCheck factories wrap an exception thrown during the check.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-8CB442DB", "8CB442DB", "Shared", "WebServices", "FailedToFindVirtualDirectorySpecified", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedToFindVirtualDirectorySpecified(object arg0)
        {
			// A null arg0 still produces a message, with an empty string in place of {0}.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedToFindVirtualDirectorySpecified, arg0);
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-8CB442DB";
            exception.ResourceKey = "FailedToFindVirtualDirectorySpecified";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedToFindVirtualDirectorySpecified", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Has the same two values as CouldNotFindSiteOnIISServer plus an inner exception. Callers
		/// can use it when the status query throws, and keep that exception as the cause.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-FAA46749", "FAA46749", "Shared", "WebServices", "FailedToGetStatusForSiteOnIISServer", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedToGetStatusForSiteOnIISServer(Exception exception, object arg0, object arg1)
        {
			// arg0 and arg1 fill the template; the cause passed as exception does not take part in
			// formatting.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedToGetStatusForSiteOnIISServer, arg0, arg1);
            var re = new WebServicesException(message, exception);
			
			re.ExceptionCode = "Shared-WebServices-FAA46749";
            re.ResourceKey = "FailedToGetStatusForSiteOnIISServer";
            re.ResourceFileName = "WebServices";
            re.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 // The invariant version is formatted from the same two values, so both messages
                 // name the same site and server values.
                 re.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedToGetStatusForSiteOnIISServer", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return re.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Unlike the FailedTo factories that wrap a cause, this one takes no inner exception. The
		/// failure detail travels only as the two formatted values.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-A8ADD21D", "A8ADD21D", "Shared", "WebServices", "FailedToInstallServiceErrorCode", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedToInstallServiceErrorCode(object arg0, object arg1)
        {
			// Both values are formatted with the current culture. A numeric second value, for
			// example, is written with that culture's digits and signs.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedToInstallServiceErrorCode, arg0, arg1);
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-A8ADD21D";
            exception.ResourceKey = "FailedToInstallServiceErrorCode";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedToInstallServiceErrorCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// One value plus a cause. The value is written into the message and the cause is kept as
		/// the inner exception.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-6AC3056C", "6AC3056C", "Shared", "WebServices", "FailedToLookForSiteThatMatchesApplicationProvided", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedToLookForSiteThatMatchesApplicationProvided(Exception exception, object arg0)
        {
			// As in every factory with arguments, the localized template is read from the resource
			// class's Culture and filled before the instance is constructed.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedToLookForSiteThatMatchesApplicationProvided, arg0);
            var re = new WebServicesException(message, exception);
			
			re.ExceptionCode = "Shared-WebServices-6AC3056C";
            re.ResourceKey = "FailedToLookForSiteThatMatchesApplicationProvided";
            re.ResourceFileName = "WebServices";
            re.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 re.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedToLookForSiteThatMatchesApplicationProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return re.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// One value plus a cause. The resource entry for this key must contain at most {0}, since
		/// only one argument is formatted.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-3D2EF6DA", "3D2EF6DA", "Shared", "WebServices", "FailedToSetReadAccessAndAnonymousAccessOnSite", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedToSetReadAccessAndAnonymousAccessOnSite(Exception exception, object arg0)
        {
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedToSetReadAccessAndAnonymousAccessOnSite, arg0);
            var re = new WebServicesException(message, exception);
			
			re.ExceptionCode = "Shared-WebServices-3D2EF6DA";
            re.ResourceKey = "FailedToSetReadAccessAndAnonymousAccessOnSite";
            re.ResourceFileName = "WebServices";
            re.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 // Filled only when the resource culture is not invariant. Readers of
                 // InvariantMessage must therefore allow for it not being set by this method.
                 re.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedToSetReadAccessAndAnonymousAccessOnSite", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return re.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Two values plus a cause. A template that uses a placeholder above {1} would make both
		/// String.Format calls throw FormatException, because only two values are passed.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-A005E841", "A005E841", "Shared", "WebServices", "FailedToSetSecureHTTPSBindingsToOnSite", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException FailedToSetSecureHTTPSBindingsToOnSite(Exception exception, object arg0, object arg1)
        {
			// The localized template receives arg0 and arg1. The order at the call site decides
			// which value appears at {0} and which at {1}.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.FailedToSetSecureHTTPSBindingsToOnSite, arg0, arg1);
            var re = new WebServicesException(message, exception);
			
			re.ExceptionCode = "Shared-WebServices-A005E841";
            re.ResourceKey = "FailedToSetSecureHTTPSBindingsToOnSite";
            re.ResourceFileName = "WebServices";
            re.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 re.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("FailedToSetSecureHTTPSBindingsToOnSite", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return re.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Takes one value and no cause. The value is placed into the text, so the message can
		/// state it without the caller building the string.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-E7307095", "E7307095", "Shared", "WebServices", "HelperClassOnlyWorksWithIISVersionAndAbove", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException HelperClassOnlyWorksWithIISVersionAndAbove(object arg0)
        {
			// The single argument is converted to text by String.Format, so a value of any type
			// can be passed without converting it first.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.HelperClassOnlyWorksWithIISVersionAndAbove, arg0);
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-E7307095";
            exception.ResourceKey = "HelperClassOnlyWorksWithIISVersionAndAbove";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("HelperClassOnlyWorksWithIISVersionAndAbove", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Parameterless, and its message is fixed resource text. The rule this error describes
		/// must be checked by the caller before this factory is used.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-95727EC4", "95727EC4", "Shared", "WebServices", "IdentityTypeMustBeLocalSystemLocalServiceOrNetworkService", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException IdentityTypeMustBeLocalSystemLocalServiceOrNetworkService()
        {
			// No formatting takes place, so the message is exactly the resource entry in the
			// resource class's culture.
			var message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.IdentityTypeMustBeLocalSystemLocalServiceOrNetworkService;
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-95727EC4";
            exception.ResourceKey = "IdentityTypeMustBeLocalSystemLocalServiceOrNetworkService";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("IdentityTypeMustBeLocalSystemLocalServiceOrNetworkService", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Takes a cause and no values. Apart from the two FailedToDiscover factories, it is the
		/// only factory that wraps a cause while leaving its text unformatted.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-7E938261", "7E938261", "Shared", "WebServices", "IISSiteWasCreatedButTheSiteIDWasNotRecognized", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException IISSiteWasCreatedButTheSiteIDWasNotRecognized(Exception exception)
        {
			// The fixed text is paired with the caller's exception. Anything specific about the
			// failure can therefore only be recovered from InnerException.
			var message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.IISSiteWasCreatedButTheSiteIDWasNotRecognized;
            var re = new WebServicesException(message, exception);
			
			re.ExceptionCode = "Shared-WebServices-7E938261";
            re.ResourceKey = "IISSiteWasCreatedButTheSiteIDWasNotRecognized";
            re.ResourceFileName = "WebServices";
            re.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 re.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("IISSiteWasCreatedButTheSiteIDWasNotRecognized", System.Globalization.CultureInfo.InvariantCulture);
            }
            return re.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Parameterless, and its key is the longest in the file. The key must still match the
		/// resource name character for character for the invariant lookup below to find it.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-352A7308", "352A7308", "Shared", "WebServices", "PleaseUseSetAppPoolIdentityAppPoolNameUsernamePasswordToSetACustomIdentity", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException PleaseUseSetAppPoolIdentityAppPoolNameUsernamePasswordToSetACustomIdentity()
        {
			// Read without String.Format; a brace pair in the resource text would appear literally
			// in the message.
			var message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.PleaseUseSetAppPoolIdentityAppPoolNameUsernamePasswordToSetACustomIdentity;
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-352A7308";
            exception.ResourceKey = "PleaseUseSetAppPoolIdentityAppPoolNameUsernamePasswordToSetACustomIdentity";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("PleaseUseSetAppPoolIdentityAppPoolNameUsernamePasswordToSetACustomIdentity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Takes one value and no cause. The value fills {0} in both the localized and the
		/// invariant message.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-AC7ADEEA", "AC7ADEEA", "Shared", "WebServices", "ServiceCannotBeUninstalledAsItIsNotInstalled", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException ServiceCannotBeUninstalledAsItIsNotInstalled(object arg0)
        {
			// The localized message is built first. The invariant one reuses the same arg0 on the
			// separate branch further down.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ServiceCannotBeUninstalledAsItIsNotInstalled, arg0);
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-AC7ADEEA";
            exception.ResourceKey = "ServiceCannotBeUninstalledAsItIsNotInstalled";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("ServiceCannotBeUninstalledAsItIsNotInstalled", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Parameterless. The text does not name which site already exists, so callers that need
		/// that detail must record it elsewhere.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-57473BFD", "57473BFD", "Shared", "WebServices", "SiteAlreadyExists", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException SiteAlreadyExists()
        {
			// The fixed resource text becomes the message directly, with no arguments and no
			// formatting.
			var message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.SiteAlreadyExists;
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-57473BFD";
            exception.ResourceKey = "SiteAlreadyExists";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("SiteAlreadyExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// The counterpart of SiteAlreadyExists, with its own code and key and likewise no
		/// arguments.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-568FEF7C", "568FEF7C", "Shared", "WebServices", "SiteDoesNotExist", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException SiteDoesNotExist()
        {
			var message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.SiteDoesNotExist;
            var exception = new WebServicesException(message);
			
			// The code written here matches the first attribute argument above. The two must stay
			// the same for the attribute to describe this exception correctly.
			exception.ExceptionCode = "Shared-WebServices-568FEF7C";
            exception.ResourceKey = "SiteDoesNotExist";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("SiteDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Takes one value and no cause. The value is shown in the text through its formatted
		/// string form.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-9C08C363", "9C08C363", "Shared", "WebServices", "SiteIDWasFoundForSiteNameButItWasNotALong", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException SiteIDWasFoundForSiteNameButItWasNotALong(object arg0)
        {
			// A null arg0 yields the template with an empty string where {0} stood; no exception
			// is raised for the null.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.SiteIDWasFoundForSiteNameButItWasNotALong, arg0);
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-9C08C363";
            exception.ResourceKey = "SiteIDWasFoundForSiteNameButItWasNotALong";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("SiteIDWasFoundForSiteNameButItWasNotALong", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Has the same two values as CouldNotFindSiteOnIISServer but a different code and key, so
		/// the two remain distinguishable by ExceptionCode.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-10C8FFBF", "10C8FFBF", "Shared", "WebServices", "SiteOnIISServerDoesNotExist", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException SiteOnIISServerDoesNotExist(object arg0, object arg1)
        {
			// arg0 fills {0} and arg1 fills {1}, each formatted with the current culture because
			// no provider is given.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.SiteOnIISServerDoesNotExist, arg0, arg1);
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-10C8FFBF";
            exception.ResourceKey = "SiteOnIISServerDoesNotExist";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("SiteOnIISServerDoesNotExist", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Takes one value and no cause. The value is inserted into both messages with the same
		/// formatting rules.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-F6E81CAE", "F6E81CAE", "Shared", "WebServices", "SiteWasCreatedButCouldnotBeLoadedFromIIS", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException SiteWasCreatedButCouldnotBeLoadedFromIIS(object arg0)
        {
			// The template is read from the resource class's Culture, so the language of Message
			// follows that property rather than any argument.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.SiteWasCreatedButCouldnotBeLoadedFromIIS, arg0);
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-F6E81CAE";
            exception.ResourceKey = "SiteWasCreatedButCouldnotBeLoadedFromIIS";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("SiteWasCreatedButCouldnotBeLoadedFromIIS", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Parameterless and without a cause. The message is fixed resource text describing where a
		/// virtual directory may be created.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-257FBED4", "257FBED4", "Shared", "WebServices", "VirtualDirectoryCanOnlyBeCreatedInSiteOrVirtualDirectoryNode", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException VirtualDirectoryCanOnlyBeCreatedInSiteOrVirtualDirectoryNode()
        {
			// Used without formatting, so the message is identical for every call under one
			// resource culture.
			var message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.VirtualDirectoryCanOnlyBeCreatedInSiteOrVirtualDirectoryNode;
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-257FBED4";
            exception.ResourceKey = "VirtualDirectoryCanOnlyBeCreatedInSiteOrVirtualDirectoryNode";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("VirtualDirectoryCanOnlyBeCreatedInSiteOrVirtualDirectoryNode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Parameterless. VirtualDirectoryNameSpecifiedIsNotAVirtualDirectory below is the variant
		/// that names the offending entry.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-53E52717", "53E52717", "Shared", "WebServices", "VirtualDirectoryDoesNotExist", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException VirtualDirectoryDoesNotExist()
        {
			// The resource text is taken verbatim as the message; there are no placeholders to
			// fill.
			var message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.VirtualDirectoryDoesNotExist;
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-53E52717";
            exception.ResourceKey = "VirtualDirectoryDoesNotExist";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("VirtualDirectoryDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Takes one value, which is inserted at {0} so that the message can name the entry that
		/// failed the check.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-FBB52B73", "FBB52B73", "Shared", "WebServices", "VirtualDirectoryNameSpecifiedIsNotAVirtualDirectory", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException VirtualDirectoryNameSpecifiedIsNotAVirtualDirectory(object arg0)
        {
			// Formatting happens once here for the localized text and, on the non-invariant
			// branch, once more for the invariant text.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.VirtualDirectoryNameSpecifiedIsNotAVirtualDirectory, arg0);
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-FBB52B73";
            exception.ResourceKey = "VirtualDirectoryNameSpecifiedIsNotAVirtualDirectory";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("VirtualDirectoryNameSpecifiedIsNotAVirtualDirectory", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
		/// <summary>
		/// Takes one value and no cause. Like every factory in the class, it sets the code and key,
		/// optionally fills InvariantMessage, and returns the result of AddMetadata.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Shared-WebServices-6740208E", "6740208E", "Shared", "WebServices", "VirtualDirectorySpecifiedCannotBeAssignedToAnApplicationPool", "WebServicesException")]
#pragma warning disable CS1591
        public static WebServicesException VirtualDirectorySpecifiedCannotBeAssignedToAnApplicationPool(object arg0)
        {
			// arg0 is formatted into the localized template with the current culture before the
			// instance is constructed.
			var message = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.VirtualDirectorySpecifiedCannotBeAssignedToAnApplicationPool, arg0);
            var exception = new WebServicesException(message);
			
			exception.ExceptionCode = "Shared-WebServices-6740208E";
            exception.ResourceKey = "VirtualDirectorySpecifiedCannotBeAssignedToAnApplicationPool";
            exception.ResourceFileName = "WebServices";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.Culture))
            {
                 // The same arg0 is formatted into the invariant template, so both messages name
                 // the same virtual directory value.
                 exception.InvariantMessage = global::System.String.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.WebServices.ResourceManager.GetString("VirtualDirectorySpecifiedCannotBeAssignedToAnApplicationPool", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
#pragma warning restore CS1591
	}
}
