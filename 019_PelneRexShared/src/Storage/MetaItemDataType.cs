namespace PelneRex.Shared.Storage;

/// <summary>
/// These are defined to hard values as they must never be changed. These 
/// values are stored in the ColumnDataTypes in the SearchField db table, 
/// and are used there to allow for typed searching. To add a new type,
/// add to the list and increment the number or a new type, but never reassign
/// and existing number otherwise all filesystem indicies would be awaiting
/// a rebuild.
/// </summary>
public enum MetaItemDataType
{
    /// <summary>
    /// Enables string search and index in the metadata search field using a text search (accurately)
    /// </summary>
    String = 0,
    /// <summary>
    /// Enables integer search and index in the metadata search field as a text search 
    /// </summary>
    Integer = 1,
    /// <summary>
    /// Enables decimal search and index in the metadata search field as a text search 
    /// </summary>
    Decimal = 2,
    /// <summary>
    /// Enables date search and index in the metadata search field using a typed metadata search (for a range)
    /// </summary>
    Date = 3,
    /// <summary>
    /// Enables datetime search and index in the metadata search field using a typed metadata search (for a range).
    /// 
    /// This type also indicates any customlist database values (as the list itself is populated and managed independantly to the metdata search) should be stored with time (yyyy-MM-dd HH:mm) instead of date (yyyy-MM-dd)
    /// </summary>
    DateTime = 5,
    /// <summary>
    /// Enables true|false search and index in the metadata search field using a typed metadata search.
    /// </summary>
    Bool = 8,
    /// <summary>
    /// Enables big int search and index in the metadata search field using a typed metadata search.
    /// </summary>
    BigInteger = 9,
    /// <summary>
    /// Enables money search and index in the metadata search field using a typed metadata search.
    /// </summary>
    Money = 10,
    /// <summary>
    /// Enables unknown types etc to be searched as a string in the metadata search field.
    /// </summary>
    Other = 11
}
