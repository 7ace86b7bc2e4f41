/*
 * Record describing one named queue listener: the parameter holding its send address, plus two
 * lists of parameter names.
 */
using System.Collections.Generic;

namespace PelneRex.Shared.Configuration.Core;

public record QueueListenerConfiguration
{
    public string Name { get; set; }
    public string SendAddressParameter { get; set; }
    public List<string> Parameters { get; set; }
    public List<string> RepeaterParameters { get; set; }

    /// <summary>
    /// Both lists start empty, so callers can add to them without null checks.
    /// </summary>
    public QueueListenerConfiguration()
    {
        Parameters = new List<string>();
        RepeaterParameters = new List<string>();
    }
}
