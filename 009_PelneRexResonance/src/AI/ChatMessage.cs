namespace PelneRex.Resonance.AI;

using PelneRex.Shared.Serialization;

/// <summary>
/// One message of a conversation with a language model: its text and who it is from. A job
/// keeps the conversation so far and hands it to the provider, which adds the model's reply.
/// </summary>
public class ChatMessage
{
    /// <summary>
    /// Used by the deserializor.
    /// </summary>
    public ChatMessage()
    {
    }

    public ChatMessage(string content, ChatRole role)
    {
        Content = content;
        Role = role;
    }

    /// <summary>
    /// The text of the message.
    /// </summary>
    [SerializorProperty("cnt")]
    public string Content { get; set; }

    /// <summary>
    /// Who the message is from: the user, the model, the system prompt, or an error.
    /// </summary>
    [SerializorProperty("rl")]
    public ChatRole Role { get; set; }
}
