/*
 * Names two service kinds, Default and OAPI, to choose between.
 */
namespace PelneRex.Shared.Commands
{
    public enum DMServiceType
    {
        Default,
        OAPI
    }
}
