/*
 * Four realtime modes: run as SQL, or one of three CAL variants.
 */
namespace PelneRex.Resonance.DatabaseMapping
{
    public enum RealtimeMode
    {
        RunAsSQL,

        NoSQLCAL,

        SQLCAL,

        SQLAuxCAL,
    }
}
