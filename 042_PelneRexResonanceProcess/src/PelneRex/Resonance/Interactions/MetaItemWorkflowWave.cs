/*
 * Provides the workflow wave number as a built-in integer metadata item; at run time GetValue
 * reads the wave from the process instance, and Value only starts at 1.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;

namespace PelneRex.Resonance.Interactions
{
    public class MetaItemWorkflowWave : MetaItemBase
    {
        public MetaItemWorkflowWave()
            : base("Wave", 1, ColumnDataType.Integer)
        {
            IsUserDefined = false;
            this.Value = 1;
            Category = "Workflow";

            _Description = "Workflow wave number";
        }

        /// <summary>
        /// A copy is rebuilt from the constructor, so it holds 1, not this item's value.
        /// </summary>
        public override IMetaItem Copy(bool suppressEvents)
        {
            return new MetaItemWorkflowWave();
        }

        public override object GetValue(IBlockOutput output, IProcessInstance procInstance)
        {
            return procInstance.Wave;
        }
    }
}
