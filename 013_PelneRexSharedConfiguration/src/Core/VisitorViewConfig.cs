/*
 * A named visitor view with lists of parameter names and database field names, both empty by
 * default.
 */
namespace PelneRex.Shared.Configuration.Core;

using System.Collections.Generic;

public record VisitorViewConfig
{
    public string? Name { get; set; }
    public List<string> ParameterNames { get; set; } = new();
    public List<string> DatabaseFieldNames { get; set; } = new();
}
