/*
 * Holds PostgreSQL column type names as lower-case string constants, spelled as PostgreSQL names
 * them, including multi-word forms such as double precision and character varying. The class is
 * internal, so only this assembly can use them, and being const, each value is compiled into the
 * code that uses it.
 */
namespace PelneRex.Azure.Execution.AzurePostgreSQL;

using System.ComponentModel;

/// <summary>
/// The values are SQL type names rather than display text, so they are marked as not to be
/// translated.
/// </summary>
[Localizable(false)]
internal static class AzurePostgreSqlColumnDataTypes
{
    public const string Integer = "integer";
    public const string Oid = "oid";
    public const string Smallint = "smallint";
    /// <summary>
    /// In PostgreSQL, smallserial, serial and bigserial are shorthands that create smallint,
    /// integer and bigint columns with a sequence default.
    /// </summary>
    public const string SmallSerial = "smallserial";
    public const string Serial = "serial";
    public const string BigInt = "bigint";
    public const string BigSerial = "bigserial";
    public const string DoublePrecision = "double precision";
    public const string Pglsn = "pg_lsn";
    public const string Real = "real";
    public const string Money = "money";
    public const string Numeric = "numeric";
    public const string Boolean = "boolean";
    public const string AbsTime = "abstime";
    public const string Date = "date";
    public const string Timestamp = "timestamp";
    /// <summary>
    /// PostgreSQL treats timestamptz as another name for timestamp with time zone, and plain
    /// timestamp as timestamp without time zone, so these four constants name only two types; the
    /// time constants below pair up the same way.
    /// </summary>
    public const string TimestampWithTz = "timestamp with time zone";
    public const string TimestampWithoutTz = "timestamp without time zone";
    public const string TimestampTz = "timestamptz";
    public const string Time = "time";
    public const string TimeWithTz = "time with time zone";
    public const string TimeWithoutTz = "time without time zone";
    public const string TimeTz = "timetz";
    public const string Bit = "bit";
    public const string Box = "box";
    public const string Cid = "cid";
    public const string Cidr = "cidr";
    public const string Circle = "circle";
    public const string Bytea = "bytea";
    public const string CharacterVarying = "character varying";
    public const string Inet = "inet";
    public const string Json = "json";
    public const string Jsonb = "jsonb";
    public const string Line = "line";
    public const string Lseg = "lseg";
    public const string MacAddr = "macaddr";
    public const string Path = "path";
    public const string Point = "point";
    public const string Polygon = "polygon";
    public const string Text = "text";
}
