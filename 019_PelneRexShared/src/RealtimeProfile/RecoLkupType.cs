/*
 * Names two lookup kinds, Table and Profile, to choose between.
 */
namespace PelneRex.Shared.RealtimeProfile
{
    public enum RecoLkupType
    {
         Table,
         Profile
    }
}
