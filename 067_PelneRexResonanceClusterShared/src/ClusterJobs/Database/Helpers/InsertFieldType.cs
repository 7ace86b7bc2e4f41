/*
 * Lowercase kinds of field value, with implicit values zero through five.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;

public enum InsertFieldType
{
    bit,
    num,
    xml,
    guid,
    text,
    date
}
