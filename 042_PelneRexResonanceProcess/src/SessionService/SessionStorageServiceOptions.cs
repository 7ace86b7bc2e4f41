/*
 * Default session intervals: a 5-second update check, and a one-hour refresh that also limits
 * connection-string age.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace PelneRex.Resonance.Process.SessionService;

public class SessionStorageServiceOptions
{
    public TimeSpan CollectionUpdateCheckInterval { get; set; } = TimeSpan.FromSeconds(5);

    public TimeSpan CollectionRefreshInterval { get; set; } = TimeSpan.FromHours(1);
}
