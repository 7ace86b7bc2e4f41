/*
 * Carries a list of workflow instance Guids under the key "wIds"; the list starts empty rather
 * than null.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Packages;

public class TerminateInstancePackage : SerializorBase
{
    private List<Guid> _workflowInstanceIDs = new List<Guid>();

    [SerializorProperty("wIds")]
    public List<Guid> WorkflowInstanceIDs
    {
        get
        {
            return _workflowInstanceIDs;
        }
        set
        {
            // Compares list references, not contents: a new list with the same IDs still raises a
            // notification, while adding to the existing list raises none.
            if (_workflowInstanceIDs == value)
            {
                return;
            }
            _workflowInstanceIDs = value;
            RaisePropertyChanged(nameof(WorkflowInstanceIDs));
        }
    }
}
