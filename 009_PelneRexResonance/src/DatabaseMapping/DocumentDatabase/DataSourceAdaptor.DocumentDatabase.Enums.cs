/*
 * Enumerations for document databases: aggregate functions, field versus aggregate elements,
 * element data types, and group-by functions.
 */
namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    public enum DocumentAggregateFunction
    {
        Count,
        CountDistinct,
        Min,
        Max,
        Sum,
        Average,
        Contains,
    }

    public enum DocumentElementType
    {
        Field,
        Aggregate,
    }

    public enum ElementType
    {
        String,
        Date,
        Int,
        Bool,
        Array,
        Document,
        SmallInt,
        BigInt,
        Double,
        Decimal,
    }

    /// <summary>
    /// Numbering starts at one, so default(GroupByFunction), which is zero, names no member.
    /// </summary>
    public enum GroupByFunction
    {
        Count = 1,
        Sum = 2,
        Minimum = 3,
        Maximum = 4,
        Average = 5,
        CountDistinct = 6,
    }
}
