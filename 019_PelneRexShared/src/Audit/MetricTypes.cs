/*
 * Constant strings for audit metric records: a top-level "Metric" type and subtype labels for log
 * in, opening a file, file system search and interaction status.
 */
namespace PelneRex.Shared.Audit
{
    public class MetricTypes
    {
        public const string Metric = "Metric";
        public class MetricSubType
        {
            public const string LogIn = "Log In";
            public const string UserOpenFile = "User Open File";
            public const string UserExecuteFileSystemSearch = "User Execute File System Search";
            public const string GetInteractionStatus = "Get Interaction Status";
        }
    }
}
