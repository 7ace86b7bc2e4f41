/*
 * User interface plugin entry: display name, icon, object type and a factory for new instances.
 */
using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Plugins;

public interface IUserInterfacePlugin
{
    string DisplayName { get; }
    string Icon { get; }

    ISerializor CreateNewObjectInstance();

    Type ObjectType { get; }
}
