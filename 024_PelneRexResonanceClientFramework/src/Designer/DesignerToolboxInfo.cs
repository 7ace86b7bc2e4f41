/*
 * A toolbox entry keyed by DesignerToolboxType that adds an aspect ratio; each constructor sets it
 * to 1 instead of leaving the double default of 0.
 */
namespace PelneRex.Resonance.ClientFramework.Designer
{
    public class DesignerToolboxInfo : ToolboxInfo<DesignerToolboxType>
    {
        public double AspectRatio { get; set; }

        public DesignerToolboxInfo()
        {
            AspectRatio = 1;
        }

        public DesignerToolboxInfo(DesignerToolboxType blockType)
            : base(blockType)
        {
            AspectRatio = 1;
        }

        public DesignerToolboxInfo(DesignerToolboxType blockType, object blockData)
            : base(blockType, blockData)
        {
            AspectRatio = 1;
        }
    }
}
