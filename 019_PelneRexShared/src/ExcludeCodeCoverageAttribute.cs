using System;

namespace PelneRex.Shared;

/// <summary>
/// Marks code that code coverage leaves out; the coverage tools read it as they read
/// System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, Inherited = false, AllowMultiple = false)]
public sealed class ExcludeCodeCoverageAttribute : Attribute
{
}
