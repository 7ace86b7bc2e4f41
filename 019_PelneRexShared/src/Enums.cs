/*
 * Shared enums for build kinds, field data types and comparison operators. Because Equals is an
 * alias of EqualTo, both names share the value 0 and parse to the same member.
 */
namespace PelneRex.Shared
{
    public enum VSTSBuildType
    {
        Internal,
        IsPreRelease,
        Release
    }
    public enum FieldDataType
    {
        Guid,
        Decimal,
        DateTime,
        String,
        Integer,
        Boolean,
        Date,
        Constrained,
        List,
        ListReference
    }
    public enum ExpressionOperator
    {
        EqualTo,
        LessThan,
        LessThanOrEqualTo,
        MoreThan,
        MoreThanOrEqualTo,
        NotEqualTo,
        Contains,
        IsInList,

        /// <summary>The name search requests use for <see cref="EqualTo"/>.</summary>
        Equals = EqualTo
    }
}
