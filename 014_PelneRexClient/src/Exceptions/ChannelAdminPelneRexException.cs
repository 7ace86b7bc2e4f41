/*
 * Builds client-side exceptions for the ChannelAdmin area, with one named factory per resource
 * entry in PelneRexExceptions.ChannelAdmin. The three constructors tag each instance with the
 * ChannelAdmin resource file, the Client group, the DynamicMessage key and the code ending in
 * 0000000. The WithMessage factories keep those defaults for caller-supplied text. Each named
 * factory instead loads its message from the resource class, replaces the code and key, and adds
 * the invariant-culture text when the resource culture is not invariant. Every factory then passes
 * the object through AddMetadata and casts the result back to ChannelAdminPelneRexException, so
 * callers get the concrete type.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Every code string set in this class has the form Client-ChannelAdmin-suffix, and each suffix
    /// also appears as the second ExceptionDisplay argument on its factory.
    /// </summary>
    public class ChannelAdminPelneRexException : PelneRexException
    {
        /// <summary>
        /// The parameterless constructor gives the base no message of its own, yet still stamps the
        /// same four defaults as the other two constructors.
        /// </summary>
        public ChannelAdminPelneRexException()
            : base()
        {
            this.ResourceFileName = "ChannelAdmin";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ChannelAdmin-0000000";
        }

        public ChannelAdminPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "ChannelAdmin";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ChannelAdmin-0000000";
        }

        /// <summary>
        /// The named factories use this overload, so the caught exception reaches the base
        /// constructor as inner.
        /// </summary>
        public ChannelAdminPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "ChannelAdmin";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ChannelAdmin-0000000";
        }

        /// <summary>
        /// The attribute arguments repeat what this factory produces: the code, its suffix, the
        /// group, the file, the factory name and the class name.
        /// </summary>
        [ExceptionDisplay("Client-ChannelAdmin-0000000", "0000000", "Client", "ChannelAdmin", "WithMessage", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException WithMessage(string message)
        {
            // The cast turns the AddMetadata result into ChannelAdminPelneRexException; no
            // resource lookup or InvariantMessage assignment happens here.
            return ((ChannelAdminPelneRexException)new ChannelAdminPelneRexException(message).AddMetadata());
        }

        /// <summary>
        /// This matches the single-argument overload, except that exception is kept as the inner
        /// exception.
        /// </summary>
        public static ChannelAdminPelneRexException WithMessage(string message, Exception exception)
        {
            return ((ChannelAdminPelneRexException)new ChannelAdminPelneRexException(message, exception).AddMetadata());
        }

        [ExceptionDisplay("Client-ChannelAdmin-8389D5AF", "8389D5AF", "Client", "ChannelAdmin", "FailedToCreateNewAtlChannelObject", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException FailedToCreateNewAtlChannelObject(Exception exception)
        {
            // For example, FailedToCreateNewAtlChannelObject(inner) returns an exception whose
            // message is the PelneRexExceptions.ChannelAdmin.FailedToCreateNewAtlChannelObject
            // text, with ExceptionCode Client-ChannelAdmin-8389D5AF and ResourceKey
            // FailedToCreateNewAtlChannelObject.
            var ex = new ChannelAdminPelneRexException(PelneRexExceptions.ChannelAdmin.FailedToCreateNewAtlChannelObject, exception);
            ex.ExceptionCode = "Client-ChannelAdmin-8389D5AF";
            ex.ResourceKey = "FailedToCreateNewAtlChannelObject";
            ex.ResourceFileName = "ChannelAdmin";
            ex.ResourceGroupName = "Client";
            // The invariant-culture text is looked up only when IsInvariantUICulture returns false
            // for the resource class's Culture; otherwise InvariantMessage keeps whatever value
            // the base type gives it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ChannelAdmin.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.ChannelAdmin.ResourceManager.GetString("FailedToCreateNewAtlChannelObject", CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after the code, the keys and any invariant message are
            // assigned, so the object it receives already carries the final values.
            return (ChannelAdminPelneRexException)ex.AddMetadata();
        }

        [ExceptionDisplay("Client-ChannelAdmin-8D3C96CF", "8D3C96CF", "Client", "ChannelAdmin", "FailedToCreateNewDataExtractChannelObject", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException FailedToCreateNewDataExtractChannelObject(Exception exception)
        {
            // The steps match the factory above, with suffix 8D3C96CF; the resource property,
            // ResourceKey and the GetString name are one literal, so renaming the resource entry
            // means changing all three.
            var ex = new ChannelAdminPelneRexException(PelneRexExceptions.ChannelAdmin.FailedToCreateNewDataExtractChannelObject, exception);
            ex.ExceptionCode = "Client-ChannelAdmin-8D3C96CF";
            ex.ResourceKey = "FailedToCreateNewDataExtractChannelObject";
            ex.ResourceFileName = "ChannelAdmin";
            ex.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ChannelAdmin.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.ChannelAdmin.ResourceManager.GetString("FailedToCreateNewDataExtractChannelObject", CultureInfo.InvariantCulture);
            }
            return (ChannelAdminPelneRexException)ex.AddMetadata();
        }

        [ExceptionDisplay("Client-ChannelAdmin-A2ACA6C8", "A2ACA6C8", "Client", "ChannelAdmin", "FailedToCreateNewRealtimeCacheChannel", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException FailedToCreateNewRealtimeCacheChannel(Exception exception)
        {
            // Suffix A2ACA6C8 follows the same sequence, and the suffix appears both in the
            // ExceptionDisplay attribute and in this ExceptionCode, so the two strings must stay
            // equal.
            var ex = new ChannelAdminPelneRexException(PelneRexExceptions.ChannelAdmin.FailedToCreateNewRealtimeCacheChannel, exception);
            ex.ExceptionCode = "Client-ChannelAdmin-A2ACA6C8";
            ex.ResourceKey = "FailedToCreateNewRealtimeCacheChannel";
            ex.ResourceFileName = "ChannelAdmin";
            ex.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ChannelAdmin.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.ChannelAdmin.ResourceManager.GetString("FailedToCreateNewRealtimeCacheChannel", CultureInfo.InvariantCulture);
            }
            return (ChannelAdminPelneRexException)ex.AddMetadata();
        }

        [ExceptionDisplay("Client-ChannelAdmin-ADE0519B", "ADE0519B", "Client", "ChannelAdmin", "FailedToCreateNewTranspromoChannelObject", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException FailedToCreateNewTranspromoChannelObject(Exception exception)
        {
            // Suffix ADE0519B; the factory's only input is the caught exception, and the message
            // text comes entirely from the resource class.
            var ex = new ChannelAdminPelneRexException(PelneRexExceptions.ChannelAdmin.FailedToCreateNewTranspromoChannelObject, exception);
            ex.ExceptionCode = "Client-ChannelAdmin-ADE0519B";
            ex.ResourceKey = "FailedToCreateNewTranspromoChannelObject";
            ex.ResourceFileName = "ChannelAdmin";
            ex.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ChannelAdmin.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.ChannelAdmin.ResourceManager.GetString("FailedToCreateNewTranspromoChannelObject", CultureInfo.InvariantCulture);
            }
            return (ChannelAdminPelneRexException)ex.AddMetadata();
        }

        [ExceptionDisplay("Client-ChannelAdmin-2F771806", "2F771806", "Client", "ChannelAdmin", "FailedToCreateNewWebChannelObject", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException FailedToCreateNewWebChannelObject(Exception exception)
        {
            // Suffix 2F771806; as in every named factory, the exception argument is handed to the
            // base constructor without any check.
            var ex = new ChannelAdminPelneRexException(PelneRexExceptions.ChannelAdmin.FailedToCreateNewWebChannelObject, exception);
            ex.ExceptionCode = "Client-ChannelAdmin-2F771806";
            ex.ResourceKey = "FailedToCreateNewWebChannelObject";
            ex.ResourceFileName = "ChannelAdmin";
            ex.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ChannelAdmin.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.ChannelAdmin.ResourceManager.GetString("FailedToCreateNewWebChannelObject", CultureInfo.InvariantCulture);
            }
            return (ChannelAdminPelneRexException)ex.AddMetadata();
        }

        [ExceptionDisplay("Client-ChannelAdmin-B1BD6622", "B1BD6622", "Client", "ChannelAdmin", "FailedToInitializeFtpLocationsWhenLoadingDataExtractChannelAdminPage", "ChannelAdminPelneRexException")]
        public static ChannelAdminPelneRexException FailedToInitializeFtpLocationsWhenLoadingDataExtractChannelAdminPage(Exception exception)
        {
            // The message here and InvariantMessage below come from the same resource entry, once
            // through the resource property and once through GetString with the invariant culture.
            var ex = new ChannelAdminPelneRexException(PelneRexExceptions.ChannelAdmin.FailedToInitializeFtpLocationsWhenLoadingDataExtractChannelAdminPage, exception);
            ex.ExceptionCode = "Client-ChannelAdmin-B1BD6622";
            ex.ResourceKey = "FailedToInitializeFtpLocationsWhenLoadingDataExtractChannelAdminPage";
            ex.ResourceFileName = "ChannelAdmin";
            ex.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ChannelAdmin.Culture))
            {
                // GetString with the invariant culture uses the resource manager's invariant or
                // neutral lookup, which gives the untranslated text.
                ex.InvariantMessage = PelneRexExceptions.ChannelAdmin.ResourceManager.GetString("FailedToInitializeFtpLocationsWhenLoadingDataExtractChannelAdminPage", CultureInfo.InvariantCulture);
            }
            // The factory only returns the exception; throwing it is left to the caller.
            return (ChannelAdminPelneRexException)ex.AddMetadata();
        }
    }
}
