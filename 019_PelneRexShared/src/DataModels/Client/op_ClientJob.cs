/*
 * Describes one job record, including its type, state, definition, results, error and status text,
 * timestamps, and an optional user, workflow instance, description, log and file attachment.
 */
using System;

namespace PelneRex.Shared.DataModels.Client;

public class op_ClientJob
{
    public int JobID { get; set; }
    public Guid ObjectID { get; set; }
    public DateTime Submitted { get; set; }
    public DateTime LastEvent { get; set; }
    public string JobType { get; set; }
    public string State { get; set; }
    public string Definition { get; set; }
    public string Results { get; set; }
    public string ErrorMessage { get; set; }
    public string JobName { get; set; }
    public Guid? WorkflowInstanceID { get; set; }
    public string? UserName { get; set; }
    /// <summary>
    /// HasAttachment is a separate flag that nothing here keeps in step with this array, so set
    /// both together.
    /// </summary>
    public byte[]? FileAttachment { get; set; }
    public bool HasAttachment { get; set; }
    public string? Description { get; set; }
    public bool HasLog { get; set; }
    /// <summary>
    /// HasLog is likewise kept apart from this text and must be set with it.
    /// </summary>
    public string? Log { get; set; }
    public string LastStatusMessage { get; set; }
    public DateTime HousekeepingDate { get; set; }
    public bool IsSystem { get; set; }
}
