/*
 * Defines DataManagementException, whose static factories each build an exception with a fixed
 * ExceptionCode, resource coordinates (file, group, key) and a message read from the
 * DataManagement resource class. The constructors all set the generic "DynamicMessage" key and the
 * zero code. The keyed factories then replace those four values through an object initializer,
 * which runs after the constructor. When the resource culture is not invariant, each keyed factory
 * also stores the invariant-culture text in InvariantMessage. Every factory ends with
 * AddMetadata<DataManagementException>() and returns that call's result to the caller.
 */
using PelneRex.Shared.Exceptions.Globalization;
using System;
using System.Collections.Generic;
using System.Text;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Derives from PelneRexException and fills in its resource and code members; every code here
    /// is "Shared-DataManagement-" followed by the resource id.
    /// </summary>
    public class DataManagementException : PelneRexException
    {
        /// <summary>
        /// Starts as an empty list so lines can be added without a null check; nothing in this
        /// class reads or writes it.
        /// </summary>
        public List<string> LogMessages { get; set; } = new List<string>();

        /// <summary>
        /// The three constructors assign the same four values, so an instance built directly rather
        /// than through a keyed factory reports the zero code and the "DynamicMessage" key, with
        /// the caller's message as its text.
        /// </summary>
        public DataManagementException()
        {
            this.ResourceFileName = "DataManagement";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-DataManagement-0000000";
        }

        /// <summary>
        /// Passes the caller's message to the base constructor; the resource fields match the
        /// parameterless form.
        /// </summary>
        public DataManagementException(string message)
            : base(message)
        {
            this.ResourceFileName = "DataManagement";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-DataManagement-0000000";
        }

        /// <summary>
        /// Forwards inner to the base constructor along with the message.
        /// </summary>
        public DataManagementException(string message, System.Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "DataManagement";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-DataManagement-0000000";
        }

        /// <summary>
        /// The attribute repeats the code and resource coordinates; its resourceId matches the
        /// suffix of exceptionCode, the same pairing each ExceptionDisplay here follows.
        /// </summary>
        [ExceptionDisplay(
            exceptionCode: "Shared-DataManagement-0000000",
            resourceId: "0000000",
            resourceGroupName: "Shared",
            resourceFileName: "DataManagement",
            resourceKey: "WithMessage",
            exceptionClass: "DataManagementException")]
        public static DataManagementException WithMessage(
            string message)
        {
            // Wraps free text with the zero code; the value returned by AddMetadata<T> is what the
            // caller receives.
            return new DataManagementException(
                message)
                .AddMetadata<DataManagementException>();
        }

        /// <summary>
        /// Same as the one-argument form, but the caught exception is kept as inner.
        /// </summary>
        public static DataManagementException WithMessage(
            string message,
            System.Exception exception)
        {
            return new DataManagementException(
                message,
                exception)
                .AddMetadata<DataManagementException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Shared-DataManagement-7149AD49",
            resourceId: "7149AD49",
            resourceGroupName: "Shared",
            resourceFileName: "DataManagement",
            resourceKey: "DMOAPIJobCompletedWithErrors",
            exceptionClass: "DataManagementException")]
        public static DataManagementException DMOAPIJobCompletedWithErrors(
            )
        {
            // Reads the text through the generated resource property, which looks it up using that
            // resource class's Culture; no format arguments are applied.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.DMOAPIJobCompletedWithErrors;
            // Initializer values are applied after the constructor body, so they replace the
            // "DynamicMessage" key and zero code the constructor set.
            var e = new DataManagementException(message)
            {
                ExceptionCode = @"Shared-DataManagement-7149AD49",
                ResourceKey = @"DMOAPIJobCompletedWithErrors",
                ResourceFileName = @"DataManagement",
                ResourceGroupName = @"Shared",
            };
            // InvariantMessage is filled only when IsInvariantUICulture reports false for the
            // resource Culture; otherwise it keeps whatever construction left in it.
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.Culture.IsInvariantUICulture())
            {
                    // Looks up the same key again with CultureInfo.InvariantCulture, so the
                    // neutral text sits alongside the localized Message.
                    e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ResourceManager.GetString("DMOAPIJobCompletedWithErrors", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, after the code, resource fields and InvariantMessage are
            // all set.
            return e.AddMetadata<DataManagementException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Shared-DataManagement-19222E16",
            resourceId: "19222E16",
            resourceGroupName: "Shared",
            resourceFileName: "DataManagement",
            resourceKey: "ErrorConnectingToDataManagementOAPIWebService",
            exceptionClass: "DataManagementException")]
        public static DataManagementException ErrorConnectingToDataManagementOAPIWebService(
            )
        {
            // Same build steps as DMOAPIJobCompletedWithErrors, with its own code and key; there
            // is no inner exception and there are no format arguments.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ErrorConnectingToDataManagementOAPIWebService;
            var e = new DataManagementException(message)
            {
                ExceptionCode = @"Shared-DataManagement-19222E16",
                ResourceKey = @"ErrorConnectingToDataManagementOAPIWebService",
                ResourceFileName = @"DataManagement",
                ResourceGroupName = @"Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.Culture.IsInvariantUICulture())
            {
                    e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ResourceManager.GetString("ErrorConnectingToDataManagementOAPIWebService", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataManagementException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Shared-DataManagement-4C635D21",
            resourceId: "4C635D21",
            resourceGroupName: "Shared",
            resourceFileName: "DataManagement",
            resourceKey: "ErrorLoadingDMProjectsNoProjectIDAvailable",
            exceptionClass: "DataManagementException")]
        public static DataManagementException ErrorLoadingDMProjectsNoProjectIDAvailable(
            )
        {
            // Parameterless like the two above; the text comes solely from the
            // ErrorLoadingDMProjectsNoProjectIDAvailable resource entry.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ErrorLoadingDMProjectsNoProjectIDAvailable;
            var e = new DataManagementException(message)
            {
                ExceptionCode = @"Shared-DataManagement-4C635D21",
                ResourceKey = @"ErrorLoadingDMProjectsNoProjectIDAvailable",
                ResourceFileName = @"DataManagement",
                ResourceGroupName = @"Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.Culture.IsInvariantUICulture())
            {
                    e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ResourceManager.GetString("ErrorLoadingDMProjectsNoProjectIDAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataManagementException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Shared-DataManagement-E737424B",
            resourceId: "E737424B",
            resourceGroupName: "Shared",
            resourceFileName: "DataManagement",
            resourceKey: "ErrorRunningDMProject",
            exceptionClass: "DataManagementException")]
        public static DataManagementException ErrorRunningDMProject(
            System.Exception exception)
        {
            // Unlike the parameterless factories, this one passes the caught exception to the
            // two-argument constructor, so it stays attached as the inner exception.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ErrorRunningDMProject;
            var e = new DataManagementException(message, exception)
            {
                ExceptionCode = @"Shared-DataManagement-E737424B",
                ResourceKey = @"ErrorRunningDMProject",
                ResourceFileName = @"DataManagement",
                ResourceGroupName = @"Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.Culture.IsInvariantUICulture())
            {
                    e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ResourceManager.GetString("ErrorRunningDMProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataManagementException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Shared-DataManagement-9C256ECB",
            resourceId: "9C256ECB",
            resourceGroupName: "Shared",
            resourceFileName: "DataManagement",
            resourceKey: "ErrorRunningTheDataProject",
            exceptionClass: "DataManagementException")]
        public static DataManagementException ErrorRunningTheDataProject(
            System.Exception exception)
        {
            // Same shape as ErrorRunningDMProject but with a separate code and key, so the two
            // cases remain distinguishable by ExceptionCode.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ErrorRunningTheDataProject;
            var e = new DataManagementException(message, exception)
            {
                ExceptionCode = @"Shared-DataManagement-9C256ECB",
                ResourceKey = @"ErrorRunningTheDataProject",
                ResourceFileName = @"DataManagement",
                ResourceGroupName = @"Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.Culture.IsInvariantUICulture())
            {
                    e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ResourceManager.GetString("ErrorRunningTheDataProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataManagementException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Shared-DataManagement-AE597B87",
            resourceId: "AE597B87",
            resourceGroupName: "Shared",
            resourceFileName: "DataManagement",
            resourceKey: "JobCompletedWithErrors",
            exceptionClass: "DataManagementException")]
        public static DataManagementException JobCompletedWithErrors(
            )
        {
            // Key JobCompletedWithErrors is distinct from DMOAPIJobCompletedWithErrors and maps to
            // a different code.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.JobCompletedWithErrors;
            var e = new DataManagementException(message)
            {
                ExceptionCode = @"Shared-DataManagement-AE597B87",
                ResourceKey = @"JobCompletedWithErrors",
                ResourceFileName = @"DataManagement",
                ResourceGroupName = @"Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.Culture.IsInvariantUICulture())
            {
                    // The key passed to GetString must equal the property used for the message; a
                    // key absent from the resources makes GetString return null.
                    e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataManagement.ResourceManager.GetString("JobCompletedWithErrors", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataManagementException>();
        }
    }
}
