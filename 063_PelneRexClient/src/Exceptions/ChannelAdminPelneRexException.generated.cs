/*
 * Builds exceptions for ChannelAdmin failures that record an error code together with the resource
 * group, file and key of their text. Instances start with the generic key "DynamicMessage" and a
 * code ending in 0000000, which the WithMessage factories keep along with the caller's text. Each
 * of the six named factories does the following: it loads a localized message from
 * PelneRexExceptions.ChannelAdmin and replaces the code and key with its own. It adds the
 * invariant-culture text when that resource class's Culture is not reported as the invariant UI
 * culture, and then returns the result of AddMetadata.
 */
using System;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// User friendly error messages for ChannelAdmin.
    /// </summary>
    public partial class ChannelAdminPelneRexException : PelneRexException
    {
        /// <summary>
        /// The three constructors assign identical ResourceFileName, ResourceGroupName, ResourceKey
        /// and ExceptionCode values, so every instance holds the generic values until an
        /// initializer replaces them.
        /// </summary>
        public ChannelAdminPelneRexException()
        {
            ResourceFileName = "ChannelAdmin";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ChannelAdmin-0000000";
        }

        public ChannelAdminPelneRexException(string message) : base(message)
        {
            ResourceFileName = "ChannelAdmin";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ChannelAdmin-0000000";
        }

        /// <summary>
        /// The named factories use this overload, so the caught exception goes to the base
        /// constructor as the inner exception alongside the localized message.
        /// </summary>
        public ChannelAdminPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "ChannelAdmin";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ChannelAdmin-0000000";
        }
        #pragma warning disable CS0618 // Type or member is obsolete
        [ExceptionDisplay("Client-ChannelAdmin-0000000", "0000000", "Client", "ChannelAdmin", "WithMessage", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException WithMessage(string message)
        {
            return new ChannelAdminPelneRexException(message).AddMetadata<ChannelAdminPelneRexException>();
        }

        /// <summary>
        /// Keeps the generic code and key like the overload above, adding only the caught
        /// exception. It carries no ExceptionDisplay attribute of its own.
        /// </summary>
        public static ChannelAdminPelneRexException WithMessage(string message, Exception exception)
        {
            return new ChannelAdminPelneRexException(message, exception).AddMetadata<ChannelAdminPelneRexException>();
        }
        #pragma warning restore CS0618 // Type or member is obsolete
        /// <summary>
        /// The first attribute argument joins the group, file and suffix with hyphens: "Client",
        /// "ChannelAdmin" and "8389D5AF" give "Client-ChannelAdmin-8389D5AF". This is the same
        /// ExceptionCode the initializer below assigns.
        /// </summary>
        [ExceptionDisplay("Client-ChannelAdmin-8389D5AF", "8389D5AF", "Client", "ChannelAdmin", "FailedToCreateNewAtlChannelObject", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException FailedToCreateNewAtlChannelObject(Exception exception)
        {
            // The property read has the same name as the ResourceKey assigned below, so the shown
            // text and the recorded key point at one resource entry.
            var message = PelneRexExceptions.ChannelAdmin.FailedToCreateNewAtlChannelObject;
            // The initializer runs after the constructor body and overwrites its defaults: the
            // code changes from "Client-ChannelAdmin-0000000" to this factory's code, and the key
            // from "DynamicMessage" to the factory's name. File and group are set again to the
            // values the constructor already gave.
            var result = new ChannelAdminPelneRexException(message, exception)
            {
                ExceptionCode = "Client-ChannelAdmin-8389D5AF",
                ResourceKey = "FailedToCreateNewAtlChannelObject",
                ResourceFileName = "ChannelAdmin",
                ResourceGroupName = "Client"
            };
            // If Culture is reported as the invariant UI culture, this factory leaves
            // InvariantMessage unassigned.
            if (!PelneRexExceptions.ChannelAdmin.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when no entry exists under this name, and
                // that null is what would be stored.
                result.InvariantMessage = PelneRexExceptions.ChannelAdmin.ResourceManager.GetString("FailedToCreateNewAtlChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Runs only after every property above is set, and its result is returned typed as
            // ChannelAdminPelneRexException.
            return result.AddMetadata<ChannelAdminPelneRexException>();
        }

        [ExceptionDisplay("Client-ChannelAdmin-8D3C96CF", "8D3C96CF", "Client", "ChannelAdmin", "FailedToCreateNewDataExtractChannelObject", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException FailedToCreateNewDataExtractChannelObject(Exception exception)
        {
            var message = PelneRexExceptions.ChannelAdmin.FailedToCreateNewDataExtractChannelObject;
            var result = new ChannelAdminPelneRexException(message, exception)
            {
                ExceptionCode = "Client-ChannelAdmin-8D3C96CF",
                ResourceKey = "FailedToCreateNewDataExtractChannelObject",
                ResourceFileName = "ChannelAdmin",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.ChannelAdmin.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.ChannelAdmin.ResourceManager.GetString("FailedToCreateNewDataExtractChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ChannelAdminPelneRexException>();
        }

        [ExceptionDisplay("Client-ChannelAdmin-A2ACA6C8", "A2ACA6C8", "Client", "ChannelAdmin", "FailedToCreateNewRealtimeCacheChannel", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException FailedToCreateNewRealtimeCacheChannel(Exception exception)
        {
            // The key appears as a string in the attribute, the initializer and the GetString
            // call, and as the property name read here, so renaming this resource entry means
            // changing all four.
            var message = PelneRexExceptions.ChannelAdmin.FailedToCreateNewRealtimeCacheChannel;
            var result = new ChannelAdminPelneRexException(message, exception)
            {
                ExceptionCode = "Client-ChannelAdmin-A2ACA6C8",
                ResourceKey = "FailedToCreateNewRealtimeCacheChannel",
                ResourceFileName = "ChannelAdmin",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.ChannelAdmin.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.ChannelAdmin.ResourceManager.GetString("FailedToCreateNewRealtimeCacheChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ChannelAdminPelneRexException>();
        }

        [ExceptionDisplay("Client-ChannelAdmin-ADE0519B", "ADE0519B", "Client", "ChannelAdmin", "FailedToCreateNewTranspromoChannelObject", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException FailedToCreateNewTranspromoChannelObject(Exception exception)
        {
            var message = PelneRexExceptions.ChannelAdmin.FailedToCreateNewTranspromoChannelObject;
            var result = new ChannelAdminPelneRexException(message, exception)
            {
                ExceptionCode = "Client-ChannelAdmin-ADE0519B",
                ResourceKey = "FailedToCreateNewTranspromoChannelObject",
                ResourceFileName = "ChannelAdmin",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.ChannelAdmin.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.ChannelAdmin.ResourceManager.GetString("FailedToCreateNewTranspromoChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ChannelAdminPelneRexException>();
        }

        [ExceptionDisplay("Client-ChannelAdmin-2F771806", "2F771806", "Client", "ChannelAdmin", "FailedToCreateNewWebChannelObject", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException FailedToCreateNewWebChannelObject(Exception exception)
        {
            var message = PelneRexExceptions.ChannelAdmin.FailedToCreateNewWebChannelObject;
            var result = new ChannelAdminPelneRexException(message, exception)
            {
                ExceptionCode = "Client-ChannelAdmin-2F771806",
                ResourceKey = "FailedToCreateNewWebChannelObject",
                ResourceFileName = "ChannelAdmin",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.ChannelAdmin.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.ChannelAdmin.ResourceManager.GetString("FailedToCreateNewWebChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ChannelAdminPelneRexException>();
        }

        [ExceptionDisplay("Client-ChannelAdmin-B1BD6622", "B1BD6622", "Client", "ChannelAdmin", "FailedToInitializeFtpLocationsWhenLoadingDataExtractChannelAdminPage", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException FailedToInitializeFtpLocationsWhenLoadingDataExtractChannelAdminPage(Exception exception)
        {
            var message = PelneRexExceptions.ChannelAdmin.FailedToInitializeFtpLocationsWhenLoadingDataExtractChannelAdminPage;
            var result = new ChannelAdminPelneRexException(message, exception)
            {
                ExceptionCode = "Client-ChannelAdmin-B1BD6622",
                ResourceKey = "FailedToInitializeFtpLocationsWhenLoadingDataExtractChannelAdminPage",
                ResourceFileName = "ChannelAdmin",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.ChannelAdmin.Culture.IsInvariantUICulture())
            {
                // Passes the invariant culture to GetString, so the text it returns does not depend
                // on the thread's current UI culture.
                result.InvariantMessage = PelneRexExceptions.ChannelAdmin.ResourceManager.GetString("FailedToInitializeFtpLocationsWhenLoadingDataExtractChannelAdminPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned like every other factory here, so the caller gets an instance whose code
            // ends in B1BD6622 rather than the generic 0000000.
            return result.AddMetadata<ChannelAdminPelneRexException>();
        }
    }
}
