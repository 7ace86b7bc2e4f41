/*
 * Lists data project states; NewProject is value zero and so is the default of an unset status.
 */
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.Process.DataIntake.Project
{
    public enum DataProjectStatus
    {
        NewProject,
        WaitingForAnalysis,
        FileAnalyzed,
        WaitingForLoad,
        FileLoaded,
        AnalyzeFailed,
        ValidateFailed,
        LoadFailed
    }
}
