/*
 * Names the two places the server's current date and time can be read from.
 */
namespace PelneRex.Shared.ClientAccess
{
    public enum ServerDateTimeSource
    {
        OperatingSystem,
        Database
    }
}
