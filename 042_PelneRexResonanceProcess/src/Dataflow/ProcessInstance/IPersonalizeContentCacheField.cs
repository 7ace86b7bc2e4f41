namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

/// <summary>
/// One field of a contact row kept for personalized content generation: the column name and the
/// value read for it.
/// </summary>
public interface IPersonalizeContentCacheField
{
    string FieldName { get; }

    object FieldValue { get; }
}
