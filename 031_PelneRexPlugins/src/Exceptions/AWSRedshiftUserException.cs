/*
 * Builds localized exceptions for the AWSRedshift plugin, each tagged with a code and with the
 * resource group, file and key its text comes from. The constructors stamp a generic
 * DynamicMessage key and a code ending in 0000000. The named factory methods then overwrite those
 * four values in object initializers, which run after the constructor body. Each named factory
 * reads its message from the UserExceptions.AWSRedshift resource class, adds an invariant-culture
 * copy when that class's culture is not invariant, and passes the result through AddMetadata
 * before returning it.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// A user exception is an exception that is designed to be caught and handled by
    /// the system and either shown to the user or used internally to apply fallback
    /// logic when handling a library call.
    /// </summary>
    public class AWSRedshiftUserException : UserException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AWSRedshiftUserException()
            : base()
        {
            // All three constructors set the same four defaults, so an instance made directly or
            // through WithMessage reports the fallback code and the DynamicMessage key whatever
            // text it carries.
            this.ResourceFileName = "AWSRedshift";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AWSRedshift-0000000";
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AWSRedshiftUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "AWSRedshift";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AWSRedshift-0000000";
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AWSRedshiftUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "AWSRedshift";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AWSRedshift-0000000";
        }

        /// <summary>
        /// Generates a user exception with the specified parameters.
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-0000000", "0000000", "Plugins", "AWSRedshift", "WithMessage", "AWSRedshiftUserException")]
        public static AWSRedshiftUserException WithMessage(string message)
        {
            // The caller's text goes straight into Message with no resource lookup, and
            // InvariantMessage is not set here, so the text stays in whatever language the caller
            // wrote it.
            return new AWSRedshiftUserException(message).AddMetadata<AWSRedshiftUserException>();
        }

        /// <summary>
        /// Generates a user exception with the specified parameters.
        /// </summary>
        public static AWSRedshiftUserException WithMessage(string message, Exception exception)
        {
            // Works like the one-argument overload but keeps the caught exception as
            // InnerException; this overload has no ExceptionDisplay attribute of its own.
            return new AWSRedshiftUserException(message, exception).AddMetadata<AWSRedshiftUserException>();
        }

        /// <summary>
        /// The first attribute argument is the full code, made of group, plugin name and suffix
        /// joined by hyphens (Plugins, AWSRedshift and D44E6BED). It and the key argument must stay
        /// equal to the values the initializer below sets.
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-D44E6BED", "D44E6BED", "Plugins", "AWSRedshift", "AggregateAttributeTableRequiresPrimaryConfigured", "AWSRedshiftUserException")]
        public static AWSRedshiftUserException AggregateAttributeTableRequiresPrimaryConfigured()
        {
            // The resource property returns the text for the resource class's current culture, and
            // the initializer then replaces the constructor's fallback code and DynamicMessage key
            // with this message's own.
            var ex = new AWSRedshiftUserException(UserExceptions.AWSRedshift.AggregateAttributeTableRequiresPrimaryConfigured)
            {
                ExceptionCode = "Plugins-AWSRedshift-D44E6BED",
                ResourceKey = "AggregateAttributeTableRequiresPrimaryConfigured",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            // When the check reports the resource culture as invariant, Message already holds the
            // invariant text, so the second lookup is skipped.
            if (!UserExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString uses the invariant culture.
                // The key must match the ResourceKey set above, or a different text is stored.
                ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AWSRedshift.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AWSRedshiftUserException>();
        }

        [ExceptionDisplay("Plugins-AWSRedshift-CDA51415", "CDA51415", "Plugins", "AWSRedshift", "AttributeAggregateJoinFound", "AWSRedshiftUserException")]
        public static AWSRedshiftUserException AttributeAggregateJoinFound()
        {
            var ex = new AWSRedshiftUserException(UserExceptions.AWSRedshift.AttributeAggregateJoinFound)
            {
                ExceptionCode = "Plugins-AWSRedshift-CDA51415",
                ResourceKey = "AttributeAggregateJoinFound",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AWSRedshift.ResourceManager.GetString("AttributeAggregateJoinFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AWSRedshiftUserException>();
        }

        /// <summary>
        /// Map attributes must be based on string columns containing valid JSON.
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-D5862FA1", "D5862FA1", "Plugins", "AWSRedshift", "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "AWSRedshiftUserException")]
        public static AWSRedshiftUserException MapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            var ex = new AWSRedshiftUserException(UserExceptions.AWSRedshift.MapAttributesMustBeBasedOnStringColumnsContainingValidJSON)
            {
                ExceptionCode = "Plugins-AWSRedshift-D5862FA1",
                ResourceKey = "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AWSRedshift.ResourceManager.GetString("MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AWSRedshiftUserException>();
        }

        [ExceptionDisplay("Plugins-AWSRedshift-85C6E4B1", "85C6E4B1", "Plugins", "AWSRedshift", "TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteOrLogic", "AWSRedshiftUserException")]
        public static AWSRedshiftUserException TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteOrLogic(global::System.Object arg0)
        {
            // string.Format fills the template's placeholder with arg0 using the current culture;
            // a null arg0 is written as an empty string.
            var ex = new AWSRedshiftUserException(string.Format(UserExceptions.AWSRedshift.TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteOrLogic, arg0))
            {
                ExceptionCode = "Plugins-AWSRedshift-85C6E4B1",
                ResourceKey = "TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteOrLogic",
                ResourceFileName = "AWSRedshift",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, so both texts carry the
                // same value: with arg0 set to a table named "orders", Message and
                // InvariantMessage both show "orders" where the template has {0}.
                ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AWSRedshift.ResourceManager.GetString("TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteOrLogic", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata is called with the concrete type, so the result keeps the
            // AWSRedshiftUserException type rather than the base UserException.
            return ex.AddMetadata<AWSRedshiftUserException>();
        }
    }
}
