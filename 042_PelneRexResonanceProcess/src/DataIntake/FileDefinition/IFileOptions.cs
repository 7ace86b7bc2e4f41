/*
 * Describes serializable, validatable per-file options. They know their parent FileInstance,
 * supply the IFileAnalyzer to use, and build a BlockInput source block from a file name and
 * schema. They also carry an encoding name and an auto-update switch.
 */
using PelneRex.Resonance.Process.DataIntake.Analysis;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Text;

namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{
    public interface IFileOptions
        : ISerializor
        , IValidation
    {
        FileInstance ParentFileInstance { get; set; }

        IFileAnalyzer GetAnalyzer();
        BlockInput GetDataSourceBlock(string fileName, FileSchema schema);

        bool AllowAutoUpdates { get; set; }
        string Encoding { get; set; }
    }
}
