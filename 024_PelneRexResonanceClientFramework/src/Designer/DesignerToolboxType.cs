namespace PelneRex.Resonance.ClientFramework.Designer
{
    /// <summary>
    /// The plain designer items that a toolbox offers (DesignerToolboxInfo.BlockType).
    /// </summary>
    public enum DesignerToolboxType
    {
        Note,
        Shape,
        Image
    }
}
