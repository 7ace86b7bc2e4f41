/*
 * Names the assembly and type of a plugin factory; both are optional.
 */
namespace PelneRex.Shared.Configuration.Core
{
    public record PluginFactoryConfig
    {
        public string? Assembly { get; set; }
        public string? Type { get; set; }
    }
}
