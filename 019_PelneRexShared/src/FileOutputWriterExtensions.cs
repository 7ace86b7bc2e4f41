using PelneRex.Shared.ClientAccess;

namespace PelneRex.Shared
{
    /// <summary>
    /// The file output writer of a tenant's connection strings, for callers that ask this class for it.
    /// </summary>
    public static class FileOutputWriterExtensions
    {
        public static FileOutputWriter GetFileOutputWriter(ConnectionStrings connectionStrings)
        {
            return connectionStrings.GetFileOutputWriter();
        }
    }
}
