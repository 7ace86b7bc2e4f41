using System;
using System.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// The session collection of the audience (dataflow template) definitions.
    /// </summary>
    public class DataflowTemplateDefinitions : BaseSerializationCollection<DataflowTemplateDefinition>, IWidgetVisualization
    {
        private PagePartContainer _visualizationWidget;

        /// <summary>
        /// The visualization widget shared by all audience definitions; a definition without a
        /// widget of its own takes this one when its dataflow runs.
        /// </summary>
        public PagePartContainer VisualizationWidget
        {
            get
            {
                return _visualizationWidget;
            }
            set
            {
                if (_visualizationWidget == value)
                {
                    return;
                }
                _visualizationWidget = value;
                RaisePropertyChanged(nameof(VisualizationWidget));
            }
        }

        /// <summary>
        /// True while any definition still needs its validation updated.
        /// </summary>
        public bool IsValidationUpdateRequired
        {
            get
            {
                return this.Any(dfd => dfd.IsValidationUpdateRequired);
            }
        }

        /// <summary>
        /// Tells listeners that IsValidationUpdateRequired may have changed (a definition's flag changed).
        /// </summary>
        public void RaiseIsValidatedPropertyChangeEvent()
        {
            RaisePropertyChanged(nameof(IsValidationUpdateRequired));
        }

        /// <summary>
        /// Picks a definition of the requested kind by falling back in order: enabled default, any
        /// enabled, any default, then any. Returns null only when no definition of that kind exists.
        /// </summary>
        public DataflowTemplateDefinition GetDefault(bool isOperational)
        {
            try
            {
                var ofKind = this.Where(dfd => dfd.IsOperationalDataflowDefinition == isOperational).ToList();

                return ofKind.FirstOrDefault(dfd => dfd.IsDefault && dfd.IsEnabledForCurrentUser)
                    ?? ofKind.FirstOrDefault(dfd => dfd.IsEnabledForCurrentUser)
                    ?? ofKind.FirstOrDefault(dfd => dfd.IsDefault)
                    ?? ofKind.FirstOrDefault();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
