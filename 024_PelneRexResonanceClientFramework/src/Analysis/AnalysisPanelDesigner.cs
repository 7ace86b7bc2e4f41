using PelneRex.Resonance.ClientFramework.Widgets;

namespace PelneRex.Resonance.ClientFramework.Analysis
{
    /// <summary>
    /// Base of the analysis panel designers (plugins of type "AnalysisPanelDesigner", e.g. the word cloud):
    /// a widget control whose results can be copied to the clipboard. The main window merges each
    /// designer's DesignerResourceDictionarySource into the application's resources.
    /// </summary>
    public class AnalysisPanelDesigner : WidgetControl
    {
        /// <summary>Copy is offered when the designer says its current results can be copied.</summary>
        public override bool CanCopyDataToClipboard
        {
            get
            {
                return this.CanCopyResultsToClipboard();
            }
        }

        /// <summary>Copies the designer's current results to the clipboard.</summary>
        public override bool CopyDataToClipboard()
        {
            return this.CanCopyResultsToClipboard() && this.CopyResultsToClipboard();
        }

        /// <summary>Whether the panel holds results that can be copied (none by default).</summary>
        protected virtual bool CanCopyResultsToClipboard()
        {
            return false;
        }

        /// <summary>Puts the panel's results on the clipboard; true when something was copied (nothing by default).</summary>
        protected virtual bool CopyResultsToClipboard()
        {
            return false;
        }
    }
}
