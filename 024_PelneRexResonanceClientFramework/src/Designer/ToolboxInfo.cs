/*
 * A generic toolbox entry holding a block type, an optional data payload and an attached
 * ISerializor; the constructors set only type and data, leaving the rest at defaults.
 */
using PelneRex.Shared.Serialization;
namespace PelneRex.Resonance.ClientFramework.Designer
{
    public class ToolboxInfo<T>
    {
        public T BlockType { get; set; }

        public ISerializor AttachedObject { get; set; }

        public object BlockData { get; set; }

        public ToolboxInfo()
        {
        }

        public ToolboxInfo(T blockType)
        {
            BlockType = blockType;
        }

        public ToolboxInfo(T blockType, object blockData)
        {
            BlockType = blockType;
            BlockData = blockData;
        }
    }
}
