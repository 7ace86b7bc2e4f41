/*
 * Plain class, not a record, so instances compare by reference; it toggles session ID management
 * and holds a timeout in seconds.
 */
using System.ComponentModel;

namespace PelneRex.Shared.Configuration.Core;

[Localizable(false)]
public class SessionConfig
{
    public bool ManageSessionID { get; set; } = false;
    public int TimeoutSeconds { get; set; } = 1200; // 20 minutes
}
