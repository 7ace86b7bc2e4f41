namespace PelneRex.Resonance.AI;

/// <summary>
/// Possible roles for a <see cref="ChatMessage"/>
/// </summary>
public enum ChatRole
{
    /// <summary>
    /// Values are explicit, so reordering or inserting members keeps stored numbers stable.
    /// </summary>
    User = 0,
    Assistant = 1,
    AssistantChatResponse = 2,
    System = 3,
    Error = 4,
    /// <summary>A tool call's message (the model asked a tool, such as the attribute search, for data).</summary>
    Tool = 5
}
