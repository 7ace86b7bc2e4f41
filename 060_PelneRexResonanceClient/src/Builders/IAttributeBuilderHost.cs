/*
 * Context an attribute builder works against: the attribute being edited and a settable slot for
 * the one it creates. It also exposes resolution levels, database keys, table joins, the session
 * and the workspace items.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Client.Builders;

public interface IAttributeBuilderHost
{
    IAttribute ExistingAttribute { get; }

    IAttribute CreatedAttribute { get; set; }

    ResolutionLevels ResolutionLevels { get; }

    DatabaseKeys DatabaseKeys { get; }

    TableJoinList TableJoins { get; }

    ClientSession CurrentSession { get; set; }

    List<ISerializor> CurrentWorkspace { get; }
}
