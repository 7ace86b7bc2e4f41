/*
 * Immutable pair of a piece of text and its kind, built only through Create;
 * CommentDisplay.ParseUrl emits these in message order.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.AttachedProperties;

internal sealed class MessageToken
{
    private MessageToken(string message, MessageTokenType tokenType)
    {
        Message = message;
        TokenType = tokenType;
    }

    public string Message { get; }

    public MessageTokenType TokenType { get; }

    public static MessageToken Create(string message, MessageTokenType tokenType) => new(message, tokenType);
}
