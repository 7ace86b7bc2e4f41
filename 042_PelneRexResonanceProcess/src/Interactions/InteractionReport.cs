using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// An interactions report saved in the file system (file type "Report"): the reporting page edits
    /// and saves it as it does a report storage item, and the ViewInteractionReport command carries it
    /// (InteractionReportCommandParameter).
    /// </summary>
    [Serializable]
    public class InteractionReport : SerializorBase
    {
    }
}
