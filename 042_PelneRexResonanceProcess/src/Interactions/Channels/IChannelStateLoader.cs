using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Configuration;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Channel that loads response states, either through a Data Management import job or directly
    /// into StateImportTable.
    /// </summary>
    public interface IChannelStateLoader : IChannelDataflow
    {
        /// <summary>
        /// Whether or not state data should be imported via Data Management import job generation.
        /// </summary>
        bool ImportStatesViaDM { get; set; }

        /// <summary>
        /// Directory path for the location where the data management import file should be placed.
        /// </summary>
        string DMStateDataFolderPath { get; set; }

        /// <summary>
        /// Contains name of the table where state data should be imported, if it should be 
        /// imported directly into a table and not via DM import job.
        /// </summary>
        string StateImportTable { get; set; }

        /// <summary>
        /// The location where import Job XML file should be placed on a local file system.
        /// </summary>
        string ImportJobRepositoryPath { get; set; }
    }
}
