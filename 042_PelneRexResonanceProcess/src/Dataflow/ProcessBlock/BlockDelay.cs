/*
 * Describes a dataflow block that carries an integer SleepTime, serialized under key "st", and
 * builds a BlockInstanceDelay for a run. It turns off deduplication before processing and turns
 * off creating multiple outputs. GetInstance casts the process instance to DataflowInstance, so
 * any other type throws InvalidCastException.
 */
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    public class BlockDelay : BlockDataflowBase
    {
        [SerializorProperty("st")]
        public int SleepTime { get; set; }

        public BlockDelay() { }

        public BlockDelay(string Name, int sleepTime) : base(Name)
        {
            SleepTime = sleepTime;
        }

        public override bool DedupeBeforeProcess()
        {
            return false;
        }

        public override bool SupportsMultipleOutputCreation()
        {
            return false;
        }

        public override IBlockInstance GetInstance(IProcessInstance ProcessInstance)
        {
            return new BlockInstanceDelay(this, (DataflowInstance)ProcessInstance);
        }
    }
}
