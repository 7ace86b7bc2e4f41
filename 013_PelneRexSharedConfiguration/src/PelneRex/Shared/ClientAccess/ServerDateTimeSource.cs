/*
 * Selects the server clock source: the operating system or the database.
 */
namespace PelneRex.Shared.ClientAccess;

public enum ServerDateTimeSource
{
    OperatingSystem,
    Database,
}
