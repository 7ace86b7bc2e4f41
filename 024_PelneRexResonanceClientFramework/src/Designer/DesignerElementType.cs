namespace PelneRex.Resonance.ClientFramework.Designer
{
    /// <summary>
    /// The kinds of plain designer content that the clipboard copies (DesignerElementClipboardItem).
    /// </summary>
    public enum DesignerElementType
    {
        Shape,
        Note,
        Image
    }
}
