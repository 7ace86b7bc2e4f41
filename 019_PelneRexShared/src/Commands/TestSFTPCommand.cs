namespace PelneRex.Shared.Commands
{
    /// <summary>
    /// Tests the log-on to the remote server: connects and, with UseDataConnection, also lists the
    /// log-on folder (for FTP that opens a data connection, which firewalls may block). Execute
    /// returns true; a failure comes back as the error of the request. The test's connection is
    /// closed afterwards.
    /// </summary>
    public class TestSFTPCommand : SFTPCommandBase
    {
        public TestSFTPCommand()
            : this(true)
        {
        }

        public TestSFTPCommand(bool useDataConnection)
        {
            UseDataConnection = useDataConnection;
            DirectlyOpenCommand = true;
        }

        public bool UseDataConnection { get; set; }

        protected override bool CloseConnectionWhenDone => true;

        private protected override object ExecuteOnServer(RemoteFileClient client)
        {
            if (UseDataConnection)
            {
                client.List(string.Empty);
            }
            return true;
        }
    }
}
