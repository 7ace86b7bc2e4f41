/*
 * Holds a Log value together with a category name as one entry.
 */
using PelneRex.Shared.DataModels.Logging;

namespace PelneRex.Shared;

public class NORTALIALogEntry
{
    public Log LogDetails { get; set; }
    public string Category { get; set; }
}
