using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// Dimension which represents the name of an output dataflow. Taken from
    /// lookup or defined in meta data block.
    /// </summary>
    public class CellCodeDimensionDataflowOutput : CellCodeDimensionBase
    {
        public CellCodeDimensionDataflowOutput()
        {
            Name = "Audience Segment";
        }

        /// <summary>
        /// Returns null when there is no input dataflow or it has no output definition.
        /// </summary>
        public override IAttribute GetAttribute()
        {
            //if input dataflow is null return, if input df doesn't have definition return
            if (ParentTemplate.InputDataflow == null)
            {
                return null;
            }
            var dataflowDefinition = ParentTemplate.InputDataflow.OutputDefinition;
            if (dataflowDefinition == null)
            {
                return null;
            }

            // Builds a column on the main database's Dataflow table from the definition's sample
            // name field.
            var attr = new AttributeColumn(new DatabaseTable
            {
                DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                TableName = "Dataflow",
            }.AddColumn(
                dataflowDefinition.SampleNameField, ColumnDataType.String
            ));
            attr.UseDBNaming = false; // Make sure that we don't apply normal dataflow naming transforms.
            attr.Name = "OutputNameDimension";
            return attr;
        }

        public override bool CanAddCustomSelectedValues { get { return false; } }

        public override bool AreAvailableValuesPopulated { get { return true; } }

        /// <summary>
        /// One available value per process output of the input dataflow, using its sample name;
        /// duplicates are not removed.
        /// </summary>
        public override void SetAvailableValues()
        {
            _AvailableValues = new System.Collections.Generic.List<AttributeConstant>();
            if (ParentTemplate == null)
            {
                return;
            }
            var inputDataflow = ParentTemplate.InputDataflow;
            if (inputDataflow != null)
            {
                foreach (var blockOutput in inputDataflow.ProcessOutputs)
                {
                    _AvailableValues.Add(new AttributeConstant(blockOutput.SampleName));
                }
            }
        }
    }
}
