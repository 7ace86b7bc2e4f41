// ReSharper disable All
#pragma warning disable All
using System;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Localization;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;


namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Subclass of UserException whose instances all carry ResourceGroupName "Plugins" and
    /// ResourceFileName "OracleDatabaseAdapter". The constructors give every instance a default
    /// code and key, and each named factory below replaces them with its own code suffix and a
    /// resource key equal to its method name before calling AddMetadata.
    /// </summary>
    public class OracleDatabaseAdapterUserException : UserException
    {
        /// <summary>
        /// Sets the four defaults without a message: the key "DynamicMessage" and code
        /// "Plugins-OracleDatabaseAdapter-0000000". Any instance built directly keeps these unless
        /// a caller changes them.
        /// </summary>
        public OracleDatabaseAdapterUserException() { ResourceFileName = "OracleDatabaseAdapter"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-OracleDatabaseAdapter-0000000"; }
        /// <summary>
        /// Passes the caller's message straight to the base, so the text is not localized and
        /// InvariantMessage stays unset.
        /// </summary>
        public OracleDatabaseAdapterUserException(string message) : base(message) { ResourceFileName = "OracleDatabaseAdapter"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-OracleDatabaseAdapter-0000000"; }
        /// <summary>
        /// Same defaults, with inner kept as the inner exception so the underlying failure stays
        /// reachable.
        /// </summary>
        public OracleDatabaseAdapterUserException(string message, Exception inner) : base(message, inner) { ResourceFileName = "OracleDatabaseAdapter"; ResourceGroupName = "Plugins"; ResourceKey = "DynamicMessage"; ExceptionCode = "Plugins-OracleDatabaseAdapter-0000000"; }

        /// <summary>
        /// The attribute names "WithMessage" as key, but the instance's ResourceKey remains
        /// "DynamicMessage" from the constructor; the result of AddMetadata is returned.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-0000000", "0000000", "Plugins", "OracleDatabaseAdapter", "WithMessage", "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException WithMessage(string message) { return new OracleDatabaseAdapterUserException(message).AddMetadata<OracleDatabaseAdapterUserException>(); }
        /// <summary>
        /// Carries no attribute and shares the 0000000 code; exception becomes the inner exception.
        /// </summary>
        public static OracleDatabaseAdapterUserException WithMessage(string message, Exception exception) { return new OracleDatabaseAdapterUserException(message, exception).AddMetadata<OracleDatabaseAdapterUserException>(); }
        /// <summary>
        /// Message text comes from UserExceptions.OracleDatabaseAdapter. When its Culture is not
        /// the invariant UI culture, InvariantMessage is read from the same key with
        /// CultureInfo.InvariantCulture. When it is invariant, InvariantMessage is left unset here.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-8AA53A14", "8AA53A14", "Plugins", "OracleDatabaseAdapter", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured() { var __ex = new OracleDatabaseAdapterUserException(UserExceptions.OracleDatabaseAdapter.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured) { ExceptionCode = "Plugins-OracleDatabaseAdapter-8AA53A14", ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", ResourceFileName = "OracleDatabaseAdapter", ResourceGroupName = "Plugins" }; if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<OracleDatabaseAdapterUserException>(); }
        /// <summary>
        /// Uses suffix 7F8482E and the same key as
        /// MysqlUserException.AttributeAggregateJoinNotFound. The full codes differ only by their
        /// group-file prefix.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-7F8482E", "7F8482E", "Plugins", "OracleDatabaseAdapter", "AttributeAggregateJoinNotFound", "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException AttributeAggregateJoinNotFound() { var __ex = new OracleDatabaseAdapterUserException(UserExceptions.OracleDatabaseAdapter.AttributeAggregateJoinNotFound) { ExceptionCode = "Plugins-OracleDatabaseAdapter-7F8482E", ResourceKey = "AttributeAggregateJoinNotFound", ResourceFileName = "OracleDatabaseAdapter", ResourceGroupName = "Plugins" }; if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<OracleDatabaseAdapterUserException>(); }
        /// <summary>
        /// Fixed resource text with no arguments; the initializer overwrites the constructor's
        /// default code and key before the invariant lookup runs.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-6DB5E31C", "6DB5E31C", "Plugins", "OracleDatabaseAdapter", "AttributeComparisonIsNotCurrentlySupported", "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException AttributeComparisonIsNotCurrentlySupported() { var __ex = new OracleDatabaseAdapterUserException(UserExceptions.OracleDatabaseAdapter.AttributeComparisonIsNotCurrentlySupported) { ExceptionCode = "Plugins-OracleDatabaseAdapter-6DB5E31C", ResourceKey = "AttributeComparisonIsNotCurrentlySupported", ResourceFileName = "OracleDatabaseAdapter", ResourceGroupName = "Plugins" }; if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("AttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<OracleDatabaseAdapterUserException>(); }
        /// <summary>
        /// exception is passed to the two-argument constructor as the inner exception, but the
        /// message itself is the fixed resource text, not the inner exception's message. Both
        /// localized and invariant texts come from the key BulkInsertHasFailed.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-9F38E0BC", "9F38E0BC", "Plugins", "OracleDatabaseAdapter", "BulkInsertHasFailed", "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException BulkInsertHasFailed(System.Exception exception) { var __ex = new OracleDatabaseAdapterUserException(UserExceptions.OracleDatabaseAdapter.BulkInsertHasFailed, exception) { ExceptionCode = "Plugins-OracleDatabaseAdapter-9F38E0BC", ResourceKey = "BulkInsertHasFailed", ResourceFileName = "OracleDatabaseAdapter", ResourceGroupName = "Plugins" }; if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("BulkInsertHasFailed", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<OracleDatabaseAdapterUserException>(); }
        /// <summary>
        /// Same sequence as the other parameterless factories: construct with localized text, set
        /// code and key, add the invariant text when the culture is not invariant, then return
        /// AddMetadata's result.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-D563C17A", "D563C17A", "Plugins", "OracleDatabaseAdapter", "DatePartIsNotSupported", "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException DatePartIsNotSupported() { var __ex = new OracleDatabaseAdapterUserException(UserExceptions.OracleDatabaseAdapter.DatePartIsNotSupported) { ExceptionCode = "Plugins-OracleDatabaseAdapter-D563C17A", ResourceKey = "DatePartIsNotSupported", ResourceFileName = "OracleDatabaseAdapter", ResourceGroupName = "Plugins" }; if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("DatePartIsNotSupported", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<OracleDatabaseAdapterUserException>(); }
        /// <summary>
        /// Shares suffix D5862FA1 and its key with MysqlUserException. ResourceFileName differs
        /// between the two classes, so each looks its text up in its own resource set.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-D5862FA1", "D5862FA1", "Plugins", "OracleDatabaseAdapter", "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException MapAttributesMustBeBasedOnStringColumnsContainingValidJSON() { var __ex = new OracleDatabaseAdapterUserException(UserExceptions.OracleDatabaseAdapter.MapAttributesMustBeBasedOnStringColumnsContainingValidJSON) { ExceptionCode = "Plugins-OracleDatabaseAdapter-D5862FA1", ResourceKey = "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", ResourceFileName = "OracleDatabaseAdapter", ResourceGroupName = "Plugins" }; if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<OracleDatabaseAdapterUserException>(); }
        /// <summary>
        /// Parameterless factory whose suffix and key in the attribute must match the initializer
        /// values, or the two will disagree.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-22857481", "22857481", "Plugins", "OracleDatabaseAdapter", "NoAttributeKeyValueIsSpecified", "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException NoAttributeKeyValueIsSpecified() { var __ex = new OracleDatabaseAdapterUserException(UserExceptions.OracleDatabaseAdapter.NoAttributeKeyValueIsSpecified) { ExceptionCode = "Plugins-OracleDatabaseAdapter-22857481", ResourceKey = "NoAttributeKeyValueIsSpecified", ResourceFileName = "OracleDatabaseAdapter", ResourceGroupName = "Plugins" }; if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<OracleDatabaseAdapterUserException>(); }
        /// <summary>
        /// Fixed resource text; ResourceFileName and ResourceGroupName in the initializer repeat
        /// the constructor's values, so only code and key actually change here.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-13B37DBB", "13B37DBB", "Plugins", "OracleDatabaseAdapter", "NoMapColumnIsSpecified", "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException NoMapColumnIsSpecified() { var __ex = new OracleDatabaseAdapterUserException(UserExceptions.OracleDatabaseAdapter.NoMapColumnIsSpecified) { ExceptionCode = "Plugins-OracleDatabaseAdapter-13B37DBB", ResourceKey = "NoMapColumnIsSpecified", ResourceFileName = "OracleDatabaseAdapter", ResourceGroupName = "Plugins" }; if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<OracleDatabaseAdapterUserException>(); }
        /// <summary>
        /// Like BulkInsertHasFailed, it takes exception and keeps it as the inner exception while
        /// the message comes from resources. The very long key is used unchanged in the resource
        /// property, the ResourceKey, the GetString lookup and the attribute, so all four must be
        /// renamed together.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-B1CF7559", "B1CF7559", "Plugins", "OracleDatabaseAdapter", "OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect", "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect(System.Exception exception) { var __ex = new OracleDatabaseAdapterUserException(UserExceptions.OracleDatabaseAdapter.OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect, exception) { ExceptionCode = "Plugins-OracleDatabaseAdapter-B1CF7559", ResourceKey = "OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect", ResourceFileName = "OracleDatabaseAdapter", ResourceGroupName = "Plugins" }; if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture()) { __ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect", System.Globalization.CultureInfo.InvariantCulture); } return __ex.AddMetadata<OracleDatabaseAdapterUserException>(); }
    }
}
#pragma warning restore All
// ReSharper restore All
