/*
 * Kinds of stream within an NTFS file, such as data, alternate data streams, security data and
 * sparse blocks.
 */
namespace PelneRex.Shared.FileIO.Ntfs
{
    public enum FileStreamType
    {
        Unknown,
        Data,
        ExtendedAttributes,
        SecurityData,
        AlternateDataStream,
        Link,
        PropertyData,
        ObjectId,
        ReparseData,
        SparseBlock,
        TransactionData
    }
}
