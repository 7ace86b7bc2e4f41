using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions
{
    /// <summary>
    /// An interaction and the workflow associations whose results are asked for.
    /// </summary>
    [Serializable]
    public class InteractionResultsArgs
    {
        public Guid InteractionID { get; set; }

        public List<Guid> WorkflowAssociationIDs { get; set; } = new List<Guid>();
    }
}
