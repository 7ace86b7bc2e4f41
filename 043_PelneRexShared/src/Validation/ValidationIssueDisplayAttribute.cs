using System;
using PelneRex.Shared.Globalization;

namespace PelneRex.Shared.Validation;

/// <summary>
/// Applied to the factory methods of validation issues: it records the validation code that the factory assigns and
/// the resource entry that holds the issue's text.
/// </summary>
[AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
public class ValidationIssueDisplayAttribute : Attribute, IValidationIssue, IResource
{
    public ValidationIssueDisplayAttribute(
        string id,
        string code,
        string group,
        string file,
        string key)
    {
        ValidationCode = id;
        ResourceKeyHash = code;
        ResourceGroupName = group;
        ResourceFileName = file;
        ResourceKey = key;
    }

    /// <summary>
    /// The validation code that the factory assigns to the issue.
    /// </summary>
    public string ValidationCode { get; set; }
    /// <summary>
    /// The resource key hash, the last part of the validation code.
    /// </summary>
    public string ResourceKeyHash { get; set; }
    public string ResourceKey { get; set; }
    public string ResourceFileName { get; set; }
    public string ResourceGroupName { get; set; }
}
