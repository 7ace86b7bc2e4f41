/*
 * Runs analysis on the data project's landing file and returns the project with its Instance
 * replaced by the analysis outcome. It checks that the file exists, logs progress to the job log
 * before and after analysis, and optionally flags the new options as re-analyzed. Unexpected
 * errors are logged and rethrown.
 */
namespace PelneRex.Resonance.Process.ClientJobs.DataProjects
{
    using System;
    using System.IO;
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Resonance.Process.DataIntake.Analysis;
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Resonance.Process.DataIntake.Project;
    using PelneRex.Shared;

    /// <summary>
    /// The "Analyze file" job: analyzes the data project's uploaded (landing) file and hands the
    /// project back with the file instance found, as the load job analyzes the file it loads.
    /// With ReAnalyze the new instance's options are marked as re-analyzed.
    /// </summary>
    public class AnalysisRequestJob : ClientJobBase
    {
        /// <summary>
        /// Must be set before Execute runs; both Project and ReAnalyze are read from it.
        /// </summary>
        public AnalysisRequestDefinition Definition;

        public override PelneRex.Shared.Serialization.ISerializor Execute(PelneRex.Resonance.DatabaseMapping.DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                string opsConnection = connectionDetails.ConnectionStrings.OperationDatabase;
                DataProject project = this.Definition.Project;

                FileInfo landingFile = DataProjectExecutionHelper.GetLandingFileInfo(opsConnection, project);
                // A missing upload throws instead of returning a failed result; the catch below
                // logs it and rethrows it with the full path attached.
                if (!landingFile.Exists)
                {
                    throw new FileNotFoundException($"The file {project.FileName} of the data project has not been uploaded.", landingFile.FullName);
                }

                this.AppendLog(opsConnection, jobID, $"Analyzing {landingFile.Name}", "Analyzing file");
                // fileInstance is still assigned to the project when analysis fails, so callers
                // must check IsAnalysisSuccessful.
                bool isAnalyzed = FileAnalyzerHelper.AnalyzeFile(landingFile.FullName, connectionDetails, out FileInstance fileInstance);

                // The flag is skipped when Options is null or is not a FileOptionsBase.
                if (this.Definition.ReAnalyze && fileInstance.Options is FileOptionsBase options)
                {
                    options.IsReAnalyzed = true;
                }
                // The project from Definition is changed in place, so the caller's object sees the
                // new instance as well.
                project.Instance = fileInstance;

                this.AppendLog(opsConnection, jobID,
                    isAnalyzed ? "Analysis complete" : "No file layout could be recognised",
                    isAnalyzed ? "Analysis complete" : "Analysis failed");

                return new AnalysisRequestJobResult
                {
                    Project = project,
                    IsAnalysisSuccessful = isAnalyzed
                };
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
