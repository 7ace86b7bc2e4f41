/*
 * Describes one searchable column for SearchCriteria and the table search helpers: the queried
 * member name, its data type, allowed values, and whether DateTime values get UTC conversion,
 * which defaults to on.
 */
using System.Runtime.Serialization;

namespace PelneRex.Shared;

[DataContract]
public class SearchField
{
    public SearchField()
    {
        PerformUTCDataConversion = true;
    }

    [DataMember]
    public string? Name {  get; set; }

    [DataMember]
    public string? FieldName { get; set; }

    [DataMember]
    public FieldDataType FieldDataType { get; set; }

    [DataMember]
    public bool PerformUTCDataConversion { get; set; }

    [DataMember]
    public List<string>? ConstrainedValues { get; set; }
}
