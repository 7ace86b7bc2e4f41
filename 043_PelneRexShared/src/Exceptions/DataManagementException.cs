/*
 * Builds data-management exceptions that carry a message, a fixed exception code, and the resource
 * file, group and key the message comes from, and passes each one through AddMetadata before
 * returning it. The constructors set defaults: the key "DynamicMessage" and the code ending in
 * 0000000. The keyed factories then overwrite the code and key with their own. When the resource
 * class's Culture is not the invariant UI culture, a factory also stores the invariant-culture
 * text in InvariantMessage, so a culture-neutral copy travels alongside the localized Message.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// The three constructors differ only in which base constructor gets the message and inner
    /// exception. They assign the same four defaults, which any factory that does not overwrite
    /// them relies on.
    /// </summary>
    public class DataManagementException : PelneRexException
    {
        /// <summary>
        /// Starts as an empty list, so callers can append log lines without a null check. None of
        /// the factories in this class add entries.
        /// </summary>
        public List<string> LogMessages { get; set; } = [];

        #region Constructors

        /// <summary>
        ///     Sets <see cref="ResourceFileName"/>, <see cref="ResourceGroupName"/>, <see cref="ResourceKey"/>, and <see cref="ExceptionCode"/> to the defaults for
        ///     this exception type. You can use this constructor when a message is not necessary in your exception.
        /// </summary>
        public DataManagementException()
        {
            // The code is built as group, file and suffix joined by hyphens: "Shared" +
            // "DataManagement" + "0000000" gives "Shared-DataManagement-0000000", the same value
            // the WithMessage attribute declares.
            base.ResourceFileName = "DataManagement";
            base.ResourceGroupName = "Shared";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Shared-DataManagement-0000000";
        }

        /// <summary>Sets the dynamic user exception message.</summary>
        /// <param name="message">Dynamic user exception message.</param>
        /// <remarks>
        ///     Sets <see cref="ResourceFileName"/>, <see cref="ResourceGroupName"/>, <see cref="ResourceKey"/>, and <see cref="ExceptionCode"/> to the defaults for
        ///     this exception type.
        /// </remarks>
        public DataManagementException(string message) : base(message)
        {
            base.ResourceFileName = "DataManagement";
            base.ResourceGroupName = "Shared";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Shared-DataManagement-0000000";
        }

        /// <summary>Sets the dynamic user exception message, as well as a handle to the inner exception object.</summary>
        /// <param name="message">Message of the user exception.</param>
        /// <param name="inner">Inner exception object.</param>
        public DataManagementException(string message, Exception inner) : base(message, inner)
        {
            // WithMessage(string, Exception) depends on these defaults, because it never
            // overwrites the code or key.
            base.ResourceFileName = "DataManagement";
            base.ResourceGroupName = "Shared";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Shared-DataManagement-0000000";
        }

        #endregion

        #region Convenience constructors
        /// <summary>
        /// Keeps the default DynamicMessage key and 0000000 code. No InvariantMessage is set, since
        /// the caller's text does not come from a resource and has no invariant counterpart to look
        /// up.
        /// </summary>
        [ExceptionDisplay("Shared-DataManagement-0000000", "0000000", "Shared", "DataManagement", "WithMessage", "DataManagementException")]
        public static DataManagementException WithMessage(string message)
        {
            return new DataManagementException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the single-argument overload but wraps the given exception as the inner one. It
        /// has no ExceptionDisplay attribute, unlike the other factories here.
        /// </summary>
        public static DataManagementException WithMessage(string message, Exception exception)
        {
            return new DataManagementException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute's first argument must equal the ExceptionCode assigned below, and its
        /// suffix, group, file and key must match the values set in the body. They are written
        /// separately in each place, so changing one without the other makes them disagree.
        /// </summary>
        [ExceptionDisplay("Shared-DataManagement-7149AD49", "7149AD49", "Shared", "DataManagement", "DMOAPIJobCompletedWithErrors", "DataManagementException")]
        public static DataManagementException DMOAPIJobCompletedWithErrors()
        {
            // Reads the message through the generated resource property, so its text is in
            // whatever culture that resource class currently uses.
            DataManagementException exception = new DataManagementException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.DMOAPIJobCompletedWithErrors);
            exception.ExceptionCode = "Shared-DataManagement-7149AD49";
            exception.ResourceKey = "DMOAPIJobCompletedWithErrors";
            exception.ResourceFileName = "DataManagement";
            exception.ResourceGroupName = "Shared";
            // The invariant lookup happens only for a non-invariant culture. Otherwise Message
            // already holds the invariant text and InvariantMessage is left unset.
            if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.Culture))
            {
                // The string passed to GetString has to be the same resource key that the property
                // at 67 reads. If they differ, the localized and invariant texts describe
                // different messages.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ResourceManager.GetString("DMOAPIJobCompletedWithErrors", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Called only after the code, key, resource names and both messages are assigned, so
            // whatever it attaches sees the finished exception.
            return exception.AddMetadata();
        }

        /// <summary>
        /// Same sequence as DMOAPIJobCompletedWithErrors, with its own code suffix 19222E16 and
        /// key.
        /// </summary>
        [ExceptionDisplay("Shared-DataManagement-19222E16", "19222E16", "Shared", "DataManagement", "ErrorConnectingToDataManagementOAPIWebService", "DataManagementException")]
        public static DataManagementException ErrorConnectingToDataManagementOAPIWebService()
        {
            DataManagementException exception = new DataManagementException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ErrorConnectingToDataManagementOAPIWebService);
            exception.ExceptionCode = "Shared-DataManagement-19222E16";
            exception.ResourceKey = "ErrorConnectingToDataManagementOAPIWebService";
            exception.ResourceFileName = "DataManagement";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ResourceManager.GetString("ErrorConnectingToDataManagementOAPIWebService", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Same sequence with suffix 4C635D21. The factory takes no arguments, so the resource text
        /// is used as it stands, without formatting.
        /// </summary>
        [ExceptionDisplay("Shared-DataManagement-4C635D21", "4C635D21", "Shared", "DataManagement", "ErrorLoadingDMProjectsNoProjectIDAvailable", "DataManagementException")]
        public static DataManagementException ErrorLoadingDMProjectsNoProjectIDAvailable()
        {
            DataManagementException exception = new DataManagementException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ErrorLoadingDMProjectsNoProjectIDAvailable);
            exception.ExceptionCode = "Shared-DataManagement-4C635D21";
            exception.ResourceKey = "ErrorLoadingDMProjectsNoProjectIDAvailable";
            exception.ResourceFileName = "DataManagement";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ResourceManager.GetString("ErrorLoadingDMProjectsNoProjectIDAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The parameter is already named exception, so the new instance is called exception1. The
        /// caller's exception becomes the inner exception through the two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Shared-DataManagement-E737424B", "E737424B", "Shared", "DataManagement", "ErrorRunningDMProject", "DataManagementException")]
        public static DataManagementException ErrorRunningDMProject(Exception exception)
        {
            // The localized message and the inner exception are both handed to the constructor,
            // which then sets the defaults that the next lines overwrite.
            DataManagementException exception1 = new DataManagementException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ErrorRunningDMProject, exception);
            exception1.ExceptionCode = "Shared-DataManagement-E737424B";
            exception1.ResourceKey = "ErrorRunningDMProject";
            exception1.ResourceFileName = "DataManagement";
            exception1.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.Culture))
            {
                exception1.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ResourceManager.GetString("ErrorRunningDMProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata();
        }

        /// <summary>
        /// Same wrapping pattern as ErrorRunningDMProject, with suffix 9C256ECB and its own
        /// resource key.
        /// </summary>
        [ExceptionDisplay("Shared-DataManagement-9C256ECB", "9C256ECB", "Shared", "DataManagement", "ErrorRunningTheDataProject", "DataManagementException")]
        public static DataManagementException ErrorRunningTheDataProject(Exception exception)
        {
            DataManagementException exception1 = new DataManagementException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ErrorRunningTheDataProject, exception);
            exception1.ExceptionCode = "Shared-DataManagement-9C256ECB";
            exception1.ResourceKey = "ErrorRunningTheDataProject";
            exception1.ResourceFileName = "DataManagement";
            exception1.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.Culture))
            {
                exception1.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ResourceManager.GetString("ErrorRunningTheDataProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata();
        }

        /// <summary>
        /// Same sequence as DMOAPIJobCompletedWithErrors, with suffix AE597B87 and key
        /// JobCompletedWithErrors.
        /// </summary>
        [ExceptionDisplay("Shared-DataManagement-AE597B87", "AE597B87", "Shared", "DataManagement", "JobCompletedWithErrors", "DataManagementException")]
        public static DataManagementException JobCompletedWithErrors()
        {
            DataManagementException exception = new DataManagementException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.JobCompletedWithErrors);
            exception.ExceptionCode = "Shared-DataManagement-AE597B87";
            exception.ResourceKey = "JobCompletedWithErrors";
            exception.ResourceFileName = "DataManagement";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ResourceManager.GetString("JobCompletedWithErrors", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        #endregion
    }
}
