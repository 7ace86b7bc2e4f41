/*
 * Sets out what a file analyzer provides. It can inspect a file's schema and take input one line
 * at a time, as raw text or as a DataRow, reporting how many records each line gave. It then
 * finishes with a FileInstance holding the inferred types. It also builds previews, reads
 * non-line-based sources through connection details, raises progress events, and keeps a
 * confidence rating and a failure count.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.Analysis;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Resonance.Process.DataIntake.Project;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator;
using System.Data;

namespace PelneRex.Resonance.Process.DataIntake.Analysis
{
    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

    /// <summary>
    /// Values rise from None (0, the default) to Definite.
    /// </summary>
    public enum AnalyzerConfidence
    {
        None,
        Unlikely,
        Likely,
        Definite
    }

    public interface IFileAnalyzer
    {
        int Failures { get; set; }
        string AnalyzerType { get; }
        FileDefinition.FileInstance File { get; set; }
        AnalyzerConfidence Confidence { get; set; }
        void AnalyzeFileSchema(string fullPath, FileInstance fileInstance, DatabaseConnectionDetails connectionDetails);
        bool AnalyzeLine(string line, out int recordsParsed);
        bool AnalyzeLine(DataRow line, out int recordsParsed);
        FileInstance FinalizeTypeAnalysis();
        DataTable GetPreview(string filePreview, FileDefinition.FileInstance fileInstance);
        DataTable GetNonLineBasedSource(string fullPath, DatabaseConnectionDetails connectionDetails);
        event ProgressEventHandler OnProgressUpdate;
    }
}
