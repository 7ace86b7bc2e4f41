/*
 * Load, update and check times plus a refresh flag. Load and check times start at creation, and
 * DateUpdated starts at its default.
 */
using System;

namespace PelneRex.Resonance.Process.SessionService;

public record TenantConfigCollection
{
    public DateTime DateLoaded { get; set; } = DateTime.Now;
    public DateTime DateUpdated { get; set; }
    public DateTime DataLastUpdateCheck { get; set; } = DateTime.Now;
    public bool RefreshOnNextAccess { get; set; } = false;
}
