namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using System;
    using System.Xml.Linq;

    /// <summary>
    /// Describes an end block that only shows the rows that reach it; it has no output of its own,
    /// so its output schema is its input schema.
    /// </summary>
    public class BlockDataViewer : DataManagementBlockBase
    {
        public override XElement GetDataManagementXML()
        {
            var viewerNode = new XElement("m");
            viewerNode.Add(new XAttribute("process_node_id", this.BlockID));
            viewerNode.Add(new XAttribute("type", "DataViewer"));

            var config = DataManagementJob.CreateNode("m", "config", viewerNode);
            config.Add(new XAttribute("name", String.Format("DataViewer{0}", this.BlockID)));
            config.Add(new XAttribute("version", "4.4.8.1"));

            this.AddLayout(viewerNode);
            return viewerNode;
        }

        public override FileSchema GetOutputSchema()
        {
            return this.InputSchema;
        }
    }
}
