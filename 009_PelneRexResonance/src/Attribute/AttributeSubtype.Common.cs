/*
 * Enumerates eleven attribute subtypes, from aggregates and database columns to raw SQL, bands and
 * parameters.
 */
namespace PelneRex.Resonance.Attribute
{
    public enum AttributeSubtype
    {
        Aggregate,

        DatabaseColumn,

        Exists,

        Flag,

        Function,

        MapItem,

        ModelProject,

        RawSQL,

        Band,

        Parameter,

        Other,
    }
}
