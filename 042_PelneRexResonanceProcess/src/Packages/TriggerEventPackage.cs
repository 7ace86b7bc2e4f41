using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.Packages;

/// <summary>
/// Indicates to evaluate a workflow against a "Triggered Event". 
/// This needs to be routed to workflow/timer service on localhost for TimeElapsed events.
/// This needs to be routed to web/email service for other events.
/// </summary>
public class TriggerEventPackage : SerializorBase
{
    /// <summary>
    /// The serialized names match ActivateWorkflowPackage where the fields mean the same.
    /// </summary>
    Guid _workflowAssociationID;
    /// <summary>
    /// [Required] The workflow association.  This is required regardless of the workflow trigger event
    /// </summary>
    [SerializorProperty("wAID")]
    public Guid WorkflowAssociationID
    {
        get { return _workflowAssociationID; }
        set
        {
            if (_workflowAssociationID == value)
            {
                return;
            }
            _workflowAssociationID = value;
            RaisePropertyChanged(nameof(WorkflowAssociationID));
        }
    }

    TriggerEventEnum _triggerEvent;

    /// <summary>
    /// [Required] The type of event that triggered the package.  This is required regardless of the workflow trigger event
    /// </summary>
    [SerializorProperty("tE")]
    public TriggerEventEnum TriggerEvent
    {
        get { return _triggerEvent; }
        set
        {
            if (_triggerEvent == value)
            {
                return;
            }
            _triggerEvent = value;
            RaisePropertyChanged(nameof(TriggerEvent));
        }
    }

    /// <summary>
    /// Null for workflows that are not NoSQL.
    /// </summary>
    Guid? _criteriaID;
    /// <summary>
    /// Selection rule criteria id (CricID)  This is only for use by the NoSQL Workflows.
    /// </summary>
    [SerializorProperty("critID")]
    public Guid? CriteriaID
    {
        get { return _criteriaID; }
        set
        {
            if (_criteriaID == value)
            {
                return;
            }
            _criteriaID = value;
            RaisePropertyChanged(nameof(CriteriaID));
        }
    }

}
