/*
 * Gives three exception classes, each derived from PelneRexException, a free-text path. Their
 * constructors stamp the same default resource metadata. The WithMessage factories wrap a caller's
 * message in a new instance and return the result of passing it through AddMetadata. Every
 * instance built here carries ResourceKey "DynamicMessage" and an ExceptionCode ending in 0000000.
 * The resource-backed factories in the other part of each partial class overwrite these defaults
 * in their initializers.
 */
using System;

namespace PelneRex.Shared.Exceptions
{
    public partial class ContentManagementException : PelneRexException
    {
        /// <summary>
        /// Sets the four metadata properties even when there is no message. An instance from any of
        /// the three constructors therefore starts with the group name as ResourceFileName,
        /// "Shared" as ResourceGroupName and the code "Shared-ContentManagement-0000000".
        /// </summary>
        public ContentManagementException() { ResourceFileName = "ContentManagement"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-ContentManagement-0000000"; }
        /// <summary>
        /// The attribute repeats, in order, the full code, its seven-character suffix, the group,
        /// the resource file, the factory name and the class name. Only the one-argument
        /// WithMessage carries it.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay("Shared-ContentManagement-0000000", "0000000", "Shared", "ContentManagement", "WithMessage", "ContentManagementException")]
        public static ContentManagementException WithMessage(string message) => new ContentManagementException(message).AddMetadata();
        public ContentManagementException(string message) : base(message) { ResourceFileName = "ContentManagement"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-ContentManagement-0000000"; }
        /// <summary>
        /// Hands the caller's exception to the base constructor as the inner exception. Like the
        /// one-argument form, it returns what AddMetadata gives back rather than the bare instance.
        /// </summary>
        public static ContentManagementException WithMessage(string message, Exception exception) => new ContentManagementException(message, exception).AddMetadata();
        public ContentManagementException(string message, Exception inner) : base(message, inner) { ResourceFileName = "ContentManagement"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-ContentManagement-0000000"; }
    }
    public partial class CustomerEngagementException : PelneRexException
    {
        /// <summary>
        /// Same pattern as ContentManagementException, with CustomerEngagement as both the resource
        /// file name and the middle part of the code.
        /// </summary>
        public CustomerEngagementException() { ResourceFileName = "CustomerEngagement"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-CustomerEngagement-0000000"; }
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay("Shared-CustomerEngagement-0000000", "0000000", "Shared", "CustomerEngagement", "WithMessage", "CustomerEngagementException")]
        public static CustomerEngagementException WithMessage(string message) => new CustomerEngagementException(message).AddMetadata();
        public CustomerEngagementException(string message) : base(message) { ResourceFileName = "CustomerEngagement"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-CustomerEngagement-0000000"; }
        public static CustomerEngagementException WithMessage(string message, Exception exception) => new CustomerEngagementException(message, exception).AddMetadata();
        public CustomerEngagementException(string message, Exception inner) : base(message, inner) { ResourceFileName = "CustomerEngagement"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-CustomerEngagement-0000000"; }
    }
    public partial class DatabaseMappingException : PelneRexException
    {
        /// <summary>
        /// Same pattern again for DatabaseMapping; the resource file name and the code are the only
        /// values that differ from the other two groups.
        /// </summary>
        public DatabaseMappingException() { ResourceFileName = "DatabaseMapping"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-DatabaseMapping-0000000"; }
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay("Shared-DatabaseMapping-0000000", "0000000", "Shared", "DatabaseMapping", "WithMessage", "DatabaseMappingException")]
        public static DatabaseMappingException WithMessage(string message) => new DatabaseMappingException(message).AddMetadata();
        public DatabaseMappingException(string message) : base(message) { ResourceFileName = "DatabaseMapping"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-DatabaseMapping-0000000"; }
        public static DatabaseMappingException WithMessage(string message, Exception exception) => new DatabaseMappingException(message, exception).AddMetadata();
        public DatabaseMappingException(string message, Exception inner) : base(message, inner) { ResourceFileName = "DatabaseMapping"; ResourceGroupName = "Shared"; ResourceKey = "DynamicMessage"; ExceptionCode = "Shared-DatabaseMapping-0000000"; }
    }
}
