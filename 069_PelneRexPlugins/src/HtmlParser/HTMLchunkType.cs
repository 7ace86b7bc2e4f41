namespace PelneRex.Plugins.HtmlParser
{
    /// <summary>
    /// Kinds of chunk the HTML parser returns. Values are implicit (Text = 0 to Script = 4), so
    /// reordering changes them.
    /// </summary>
    public enum HTMLchunkType
    {
        Text,
        OpenTag,
        CloseTag,
        Comment,
        Script

    } // end enum	

} // end namespace
