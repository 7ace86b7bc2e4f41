/*
 * Typed serialization collection of ConfigParameter items, with no members of its own.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Configuration
{
    public class ConfigParameterCollection: BaseSerializationCollection<ConfigParameter>
    {
    }
}
