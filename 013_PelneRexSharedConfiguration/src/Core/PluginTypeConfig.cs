/*
 * Names a plugin type and lists context filters, combined by an operator string that defaults to
 * "Include".
 */
using System.Collections.Generic;

namespace PelneRex.Shared.Configuration.Core
{
    public record PluginTypeConfig
    {
        public string? Name { get; set; }
        public List<string> ApiContextFilters { get; set; } = new();
        public string ApiContentFilterOperator { get; set; } = "Include";
    }
}
