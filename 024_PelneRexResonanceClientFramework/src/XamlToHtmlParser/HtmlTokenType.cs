/*
 * Enumerates HTML token kinds, visible only inside this assembly: tag starts and ends, equal sign,
 * name, atom, text, comment and end of input.
 */
namespace PelneRex.Resonance.ClientFramework.XamlToHtmlParser
{
    internal enum HtmlTokenType
    {
        OpeningTagStart,
        ClosingTagStart,
        TagEnd,
        EmptyTagEnd,
        EqualSign,
        Name,
        Atom,
        Text,
        Comment,
        EOF
    }
}
