/*
 * Settings handed to a queue-reading worker: connection strings, an optional client context, and
 * the web form file-output options that are read from configuration.
 */
namespace PelneRex.Resonance.Tasks
{
    using PelneRex.Shared.ClientAccess;
    using PelneRex.Shared.DataModels.Client;

    public class QueueReadingArguments
    {
        public ConnectionStrings ConnectionStrings { get; set; }

        public ClientOpsContext OperationalContext { get; set; }

        public WebFormOutput WebFormOutput { get; set; }
    }

    public class WebFormOutput
    {
        public bool ToFile { get; set; }

        public string FilePath { get; set; }
    }
}
