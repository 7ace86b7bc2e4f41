/*
 * Carries the ticket ID and the sleep interval in milliseconds to the keep-alive worker.
 */
namespace PelneRex.Shared.DataModels.Client
{
    public class TicketArgs
    {

        public int TicketID { get; set; }

        public int Sleeptime { get; set; }
    }
}
