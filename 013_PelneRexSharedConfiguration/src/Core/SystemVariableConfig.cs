/*
 * Holds a list of name-value system variables; both name and value may be null.
 */
namespace PelneRex.Shared.Configuration.Core;

using System.Collections.Generic;

public record SystemVariablesConfig
{
    public List<SystemVariable> Variables { get; set; } = new();
}

public record SystemVariable
{
    public string? Name { get; set; }
    public string? Value { get; set; }
}
