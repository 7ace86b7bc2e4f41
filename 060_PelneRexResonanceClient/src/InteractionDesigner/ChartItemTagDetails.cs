using System.Collections.Generic;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Tag attached to each chart point built from a result row, carrying what the details panel
    /// shows.
    /// </summary>
    public class ChartItemTagDetails
    {
        public string ResultLabel { get; set; }

        public long ResultValue { get; set; }

        public List<ClientFramework.ViewModels.CategoryViewModel> Categories { get; set; }

        /// <summary>
        /// If not null, contains the channel execution ID.
        /// </summary>
        public int? ChannelExecutionID { get; set; }
    }
}
