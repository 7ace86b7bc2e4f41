/*
 * Kinds of chunk an HTML parser can produce; Text is zero, the default.
 */
namespace PelneRex.Plugins.HtmlParser
{
    public enum HTMLchunkType
    {
        Text,
        OpenTag,
        CloseTag,
        Comment,
        Script
    }
}
