/*
 * Declares the UserException type for the database-decision cached-attributes admin page and fixes
 * its resource file, group, key and exception code in every constructor. Its static WithMessage
 * factories call a constructor with the caller's text, optionally adding an inner exception, and
 * return the result of AddMetadata on the new instance.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public class DatabaseDecisionCachedAttributesAdminPageUserException : UserException
    {
        public DatabaseDecisionCachedAttributesAdminPageUserException() : base()
        {
            ResourceFileName = "DatabaseDecisionCachedAttributesAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DatabaseDecisionCachedAttributesAdminPage-0000000";
        }

        /// <summary>
        /// The message goes straight to the base class. ResourceKey stays DynamicMessage here,
        /// unlike the designer exception classes, whose named factories replace it with a specific
        /// resource name.
        /// </summary>
        public DatabaseDecisionCachedAttributesAdminPageUserException(string message) : base(message)
        {
            ResourceFileName = "DatabaseDecisionCachedAttributesAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DatabaseDecisionCachedAttributesAdminPage-0000000";
        }

        public DatabaseDecisionCachedAttributesAdminPageUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DatabaseDecisionCachedAttributesAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DatabaseDecisionCachedAttributesAdminPage-0000000";
        }

        [ExceptionDisplay("Client-DatabaseDecisionCachedAttributesAdminPage-0000000", "0000000", "Client", "DatabaseDecisionCachedAttributesAdminPage", "WithMessage", "DatabaseDecisionCachedAttributesAdminPageUserException")]
        public static DatabaseDecisionCachedAttributesAdminPageUserException WithMessage(
            string message)
        {
            // AddMetadata is called with this concrete type as its type argument, and its result
            // is returned as this exception type without a cast.
            return new DatabaseDecisionCachedAttributesAdminPageUserException(
                 message)
                .AddMetadata<DatabaseDecisionCachedAttributesAdminPageUserException>();
        }

        public static DatabaseDecisionCachedAttributesAdminPageUserException WithMessage(
            string message,
            Exception exception)
        {
            return new DatabaseDecisionCachedAttributesAdminPageUserException(
                 message,
                 exception)
                .AddMetadata<DatabaseDecisionCachedAttributesAdminPageUserException>();
        }
    }
}
