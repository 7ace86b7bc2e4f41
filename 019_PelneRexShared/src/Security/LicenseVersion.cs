/*
 * Names the two license versions, v1 and v2, in declaration order.
 */
namespace PelneRex.Shared.Security
{
    public enum LicenseVersion
    {
        v1,
        v2
    }
}
