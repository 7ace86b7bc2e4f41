/*
 * Serializable property that can link to an interaction workflow association and an activity;
 * either ID may be null.
 */
using System;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Serialization;

public interface IInteractionWorkflowProperty : ISerializor
{
    Guid? InteractionWorkflowAssociationID { get; }
    Guid? InteractionActivityID { get; }
}
