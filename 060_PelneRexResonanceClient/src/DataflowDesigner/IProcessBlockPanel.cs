using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Client.DataflowDesigner;

/// <summary>
/// Designer panel bound to an optional process block and an optional instance summary. CanDrop
/// decides from a type name and a multiple-items flag whether a drop is allowed, and OnDrop
/// receives the dropped serialized objects.
/// </summary>
public interface IProcessBlockPanel : IDesignerContent
{
    IBlock? AttachedBlock { get; set; }

    InstanceSummary? AttachedBlockInstanceSummary { get; set; }

    bool HasInstanceDetails { get; }

    bool CanDrop(string typeName, bool multipleItems);

    void OnDrop(List<ISerializor> serializorObjects);

    bool IsOrderVisible { get; set; }

    void UpdateSinkLabel(IDesignerElement element);
}
