/*
 * Declares a named dataflow block whose only behaviour is to build a BlockInstanceException for a
 * run, with deduplication and multiple output creation turned off. GetInstance casts the process
 * instance to DataflowInstance, so any other IProcessInstance type throws InvalidCastException.
 */
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    public class BlockException : BlockDataflowBase
    {
        public BlockException(string name) : base(name)
        {

        }

        public override bool DedupeBeforeProcess()
        {
            return false;
        }
        public override bool SupportsMultipleOutputCreation()
        {
            return false;
        }
        public override IBlockInstance GetInstance(IProcessInstance processInstance)
        {
            return new BlockInstanceException(this, (DataflowInstance)processInstance);
        }
    }
}
