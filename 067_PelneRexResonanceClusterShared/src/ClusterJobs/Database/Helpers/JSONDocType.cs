/*
 * Kinds of JSON document, namely update, table creation and insert, valued zero to two.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;

public enum JSONDocType
{
    Update,
    CreateTable,
    Insert
}
