/*
 * Carries what is needed to start a workflow for an interaction: interaction ID and name, workflow
 * association, trigger, an optional association instance number, a sandbox flag and a workflow
 * type. Each property is stored under a short key given by SerializorProperty. Each setter returns
 * early when the new value equals the stored one; otherwise it stores the value and calls
 * RaisePropertyChanged from SerializorBase with the property's name.
 */
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.Packages;

public class ActivateWorkflowPackage : SerializorBase
{
    /// <summary>
    /// Leaves every field at its default: empty Guids, null strings, false, and a null instance ID.
    /// </summary>
    public ActivateWorkflowPackage() { }

    /// <summary>
    /// Assigns the backing fields directly, so no property-changed notification is raised during
    /// construction. WorkflowAssociationInstanceID is not a parameter and stays null.
    /// </summary>
    public ActivateWorkflowPackage(Guid interactionID, string interactionName, Guid workflowAssociationID, Guid triggerID, bool isSandBox, string workflowType)
    {
        _InteractionID = interactionID;
        _InteractionName = interactionName;
        _WorkflowAssociationID = workflowAssociationID;
        _TriggerID = triggerID;
        _IsSandBox = isSandBox;
        _WorkflowType = workflowType;
    }

    Guid _InteractionID;
    [SerializorProperty("iID")]
    public Guid InteractionID
    {
        get { return _InteractionID; }
        set
        {
            if (_InteractionID == value)
            {
                return;
            }
            _InteractionID = value;
            RaisePropertyChanged(nameof(InteractionID));
        }
    }

    /// <summary>
    /// String == compares content, so assigning an equal string held in a different instance counts
    /// as unchanged and raises nothing.
    /// </summary>
    string? _InteractionName;
    [SerializorProperty("iN")]
    public string? InteractionName
    {
        get { return _InteractionName; }
        set
        {
            if (_InteractionName == value)
            {
                return;
            }
            _InteractionName = value;
            RaisePropertyChanged(nameof(InteractionName));
        }
    }

    Guid _WorkflowAssociationID;
    [SerializorProperty("wAID")]
    public Guid WorkflowAssociationID
    {
        get { return _WorkflowAssociationID; }
        set
        {
            if (_WorkflowAssociationID == value)
            {
                return;
            }
            _WorkflowAssociationID = value;
            RaisePropertyChanged(nameof(WorkflowAssociationID));
        }
    }

    Guid _TriggerID;
    /// <summary>
    /// The TriggerID is the external Application ID or internal Trigger ID.
    /// </summary>
    [SerializorProperty("tID")]
    public Guid TriggerID
    {
        get { return _TriggerID; }
        set
        {
            if (_TriggerID == value)
            {
                return;
            }
            _TriggerID = value;
            RaisePropertyChanged(nameof(TriggerID));
        }
    }

    /// <summary>
    /// Nullable, so null stands for no instance number; the lifted == treats null against null as
    /// equal, and assigning null twice raises only one notification.
    /// </summary>
    int? _WorkflowAssociationInstanceID;
    [SerializorProperty("wAIID")]
    public int? WorkflowAssociationInstanceID
    {
        get { return _WorkflowAssociationInstanceID; }
        set
        {
            if (_WorkflowAssociationInstanceID == value)
            {
                return;
            }
            _WorkflowAssociationInstanceID = value;
            RaisePropertyChanged(nameof(WorkflowAssociationInstanceID));
        }
    }

    bool _IsSandBox;
    /// <summary>
    /// A flag to indicate that the trigger behavior should use SendOfferSandBox.
    /// </summary>
    [SerializorProperty("iSB")]
    public bool IsSandBox
    {
        get { return _IsSandBox; }
        set
        {
            if (_IsSandBox == value)
            {
                return;
            }
            _IsSandBox = value;
            RaisePropertyChanged(nameof(IsSandBox));
        }
    }

    string? _WorkflowType;
    [SerializorProperty("wT")]
    public string? WorkflowType
    {
        get { return _WorkflowType; }
        set
        {
            if (_WorkflowType == value)
            {
                return;
            }
            _WorkflowType = value;
            RaisePropertyChanged(nameof(WorkflowType));
        }
    }

}
