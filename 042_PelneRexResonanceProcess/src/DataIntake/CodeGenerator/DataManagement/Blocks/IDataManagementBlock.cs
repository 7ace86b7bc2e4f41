/*
 * Describes one block in a data management graph. Each block is serializable and validatable, and
 * it has an ID, a client ID and an input schema. It keeps producer and consumer connections, can
 * link to a consumer with or without a kind string, and yields its output schema and an XML
 * description.
 */
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using System;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    public interface IDataManagementBlock
        : ISerializor
        , IValidation
    {
        int BlockID { get; set; }
        FileSchema InputSchema { get; set; }
        ObservableCollection<DataManagementConnection> Producers { get; set; }
        ObservableCollection<DataManagementConnection> Consumers { get; set; }
        Guid ClientID { get; set; }

        void AddConsumer(IDataManagementBlock consumer);
        void AddConsumer(IDataManagementBlock consumer, string kind);
        FileSchema GetOutputSchema();
        XElement GetDataManagementXML();
    }
}
