namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// Describes the data type of a column or parameter
    /// </summary>
    public enum ColumnDataType
    {
        /// <summary>
        /// Members are ordinal; adding one anywhere but the end shifts the stored number of every
        /// later member.
        /// </summary>
        String,
        Integer,
        Decimal,
        Date,
        Time,
        DateTime,
        Any,
        None,
        Bool,
        BigInteger,
        Money,
        XML,
        GUID,
        Map,
        List,
        Tuple,
        /// <summary>
        /// Column kinds that content and channel code test for (binary data, references and table
        /// keys, JSON documents, image columns of push notifications).
        /// </summary>
        Binary,
        Reference,
        TableKey,
        JsonStore,
        ImageCustomUrl,
        ImageSharedPrimaryKey,
        ImageOffer,
        /// <summary>A floating-point number (a double); kept apart from Decimal.</summary>
        Double,
        /// <summary>A date and time with its offset from UTC.</summary>
        DateTimeOffset,
        /// <summary>A date of birth (a date, kept apart so that ages can be worked out).</summary>
        BirthDate,
        /// <summary>A set of patterns rather than a value (it exposes no values of its own).</summary>
        PatternSet,
        /// <summary>Derived percentage columns (a ratio held as a double or decimal); the SendGrid
        /// seeds format them with fixed decimals.</summary>
        Derived_Percent,
        Derived_Percent1,
        /// <summary>A text column that holds an e-mail address (Eloqua contact fields).</summary>
        EmailAddress,
        /// <summary>An image column (the PostgreSQL generator selects it as it is, never cast to text).</summary>
        Image,
        /// <summary>A time stamp column (a date and time, which mail merge formats as it does a DateTime).</summary>
        TimeStamp,
        /// <summary>A column that holds a list of references (a search field offers it as a list).</summary>
        ReferenceList,
        /// <summary>A column that refers to a list (a search field offers it as a list reference).</summary>
        ListReference,
        /// <summary>A date and time shown without seconds (Pinpoint's dynamic content treats it as a DateTime).</summary>
        ShortDateTime,
        /// <summary>A length of time, and a time zone (the chart widget offers them the aggregations of a number).</summary>
        TimeSpan,
        TimeZone,
        /// <summary>A date part (DAY, MONTH, ...) given to a date function: a constant of it is written as the
        /// bare keyword that EXTRACT and INTERVAL take, not as quoted text.</summary>
        DateOrDatepart
    }
}
