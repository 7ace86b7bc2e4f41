namespace PelneRex.Google.Shared.GoogleAds;

using System.Collections.Generic;

/// <summary>
/// Drives the per-job descriptor staging loop.
/// Every operation is keyed on the descriptor string itself.
/// </summary>
public interface ICustomerMatchDescriptorQueue
{
    /// <summary>
    /// Up to N descriptors currently in state Pending.
    /// </summary>
    IReadOnlyList<string> Pending(int maximum);

    /// <summary>
    /// Descriptors currently in state Staged.
    /// </summary>
    IReadOnlyList<string> Staged();

    /// <summary>
    /// Marks the descriptor as staged.
    /// </summary>
    void MarkStaged(string descriptor);

    /// <summary>
    /// Drops just the staged mark of the descriptor.
    /// </summary>
    void Unstage(string descriptor);

    /// <summary>
    /// Removes a descriptor entirely.
    /// </summary>
    void Delete(string descriptor);

    /// <summary>
    /// Number of members staged for the descriptor.
    /// </summary>
    int CountMembers(string descriptor);
}
