using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;

namespace PelneRex.Shared.Exceptions;

/// <summary>
/// You can apply this attribute to error classes and their factory methods to control the error code that will be assigned to the error. It also
/// controls the resource file in which the error key will be generated.
/// </summary>
[AttributeUsage(AttributeTargets.Enum | AttributeTargets.Class | AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
public class ExceptionDisplayAttribute : Attribute, IPelneRexException, IResource
{
    /// <summary>
    /// Usage sets Inherited = false and AllowMultiple = false, so each error type carries at most
    /// one code, and a subclass does not pick up its base type's code.
    /// </summary>
    public ExceptionDisplayAttribute(
        string exceptionCode,
        string exceptionCodeEnd,
        string resourceGroupName,
        string resourceFileName,
        string resourceKey,
        string exceptionClassName)
    {
        // Values are stored as given with no null or empty check, so the three non-nullable
        // properties hold whatever callers pass.
        ExceptionCode = exceptionCode;
        ResourceKeyHash = exceptionCodeEnd;
        ResourceGroupName = resourceGroupName;
        ResourceFileName = resourceFileName;
        ResourceKey = resourceKey;
        ExceptionTypeName = exceptionClassName;
    }

    /// <summary>
    /// For the property form, [ExceptionDisplay(ErrorCode = ..., Suffix = ..., ...)].
    /// </summary>
    public ExceptionDisplayAttribute()
    {
        ExceptionCode = string.Empty;
        ResourceKeyHash = string.Empty;
        ResourceFileName = string.Empty;
    }

    /// <summary>The exception code (ExceptionCode) under the property form's name.</summary>
    public string ErrorCode { get => ExceptionCode; set => ExceptionCode = value; }
    /// <summary>The code's last part (ResourceKeyHash) under the property form's name.</summary>
    public string Suffix { get => ResourceKeyHash; set => ResourceKeyHash = value; }
    /// <summary>The exception type's name (ExceptionTypeName) under the property form's name.</summary>
    public string? ResourceClassName { get => ExceptionTypeName; set => ExceptionTypeName = value; }

    /// <summary>
    /// The exception code to assign to the error.
    /// </summary>
    public string ExceptionCode { get; set; }
    /// <summary>
    /// The resource key hash to use when looking up resources.
    /// </summary>
    public string ResourceKeyHash { get; set; }
    /// <summary>
    /// The string to use as the resource key, after the hash. Normally identical to the XML comment on the exception.
    /// </summary>
    public string? ResourceKey { get; set; }
    /// <summary>
    /// The resource file name, not including path or extension, that this exception should be generated into.
    /// </summary>
    public string ResourceFileName { get; set; }
    /// <summary>
    /// The top-level namespace of the project that should be used for grouping related resources together.
    /// </summary>
    public string? ResourceGroupName { get; set; }
    /// <summary>
    /// The name of the type that this exception assigns to.
    /// </summary>
    public string? ExceptionTypeName { get; set; }
}
