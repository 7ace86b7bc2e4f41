using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;

namespace PelneRex.Shared;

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
        string resourceKeyHash,
        string resourceGroupName,
        string resourceFileName,
        string resourceKey,
        string exceptionTypeName)
    {
        // Values are stored as given with no null or empty check, so the three non-nullable
        // properties hold whatever callers pass.
        ExceptionCode = exceptionCode;
        ResourceKeyHash = resourceKeyHash;
        ResourceGroupName = resourceGroupName;
        ResourceFileName = resourceFileName;
        ResourceKey = resourceKey;
        ExceptionTypeName = exceptionTypeName;
    }

    /// <summary>
    /// The same six values under the parameter names that the generated error files use; each
    /// name sets the value it stands for, and the property names below do the same.
    /// </summary>
    public ExceptionDisplayAttribute(
        string? exceptionCode = null, string? localCode = null, string? group = null, string? file = null, string? key = null, string? exceptionClass = null,
        string? exceptionCodeEnd = null, string? resourceId = null, string? errorCode = null, string? suffix = null,
        string? resourceGroupName = null, string? project = null,
        string? resourceFileName = null,
        string? resourceKey = null, string? resourceKeyName = null, string? identifier = null, string? method = null,
        string? exceptionClassName = null, string? resourceTypeName = null, string? name = null,
        string? code = null)
    {
        ExceptionCode = exceptionCode ?? code ?? string.Empty;
        ResourceKeyHash = localCode ?? exceptionCodeEnd ?? resourceId ?? errorCode ?? suffix ?? string.Empty;
        ResourceGroupName = group ?? resourceGroupName ?? project;
        ResourceFileName = file ?? resourceFileName ?? string.Empty;
        ResourceKey = key ?? resourceKey ?? resourceKeyName ?? identifier ?? method;
        ExceptionTypeName = exceptionClass ?? exceptionClassName ?? resourceTypeName ?? name;
    }

    /// <summary>
    /// The order in which Google Analytics' errors give their values: the area is the resource
    /// group, the group is the resource file.
    /// </summary>
    public ExceptionDisplayAttribute(string exceptionCode, string hashCode, string area, string group, string key, object exceptionClass)
        : this(exceptionCode, hashCode, area, group, key, exceptionClass?.ToString() ?? string.Empty)
    {
    }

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

    /// <summary>Other names of <see cref="ExceptionCode"/>.</summary>
    public string ErrorCode { get => ExceptionCode; set => ExceptionCode = value; }
    public string Code { get => ExceptionCode; set => ExceptionCode = value; }
    /// <summary>Other names of <see cref="ResourceKeyHash"/>.</summary>
    public string ShortCode { get => ResourceKeyHash; set => ResourceKeyHash = value; }
    public string ExceptionCodeNumberPortion { get => ResourceKeyHash; set => ResourceKeyHash = value; }
    public string Suffix { get => ResourceKeyHash; set => ResourceKeyHash = value; }
    public string ExceptionCodeRootCause { get => ResourceKeyHash; set => ResourceKeyHash = value; }
    public string Number { get => ResourceKeyHash; set => ResourceKeyHash = value; }
    /// <summary>Other names of <see cref="ResourceGroupName"/>, <see cref="ResourceFileName"/> and <see cref="ResourceKey"/>.</summary>
    public string? GroupName { get => ResourceGroupName; set => ResourceGroupName = value; }
    public string FileName { get => ResourceFileName; set => ResourceFileName = value; }
    public string? MethodName { get => ResourceKey; set => ResourceKey = value; }
    /// <summary>Other names of <see cref="ExceptionTypeName"/>.</summary>
    public string? ClassName { get => ExceptionTypeName; set => ExceptionTypeName = value; }
    public string? ExceptionClassName { get => ExceptionTypeName; set => ExceptionTypeName = value; }
    public string? ResourceClassName { get => ExceptionTypeName; set => ExceptionTypeName = value; }
    public Type? ExceptionType { get; set { field = value; ExceptionTypeName = value?.Name; } }
}
