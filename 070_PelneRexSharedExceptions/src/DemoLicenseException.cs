namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Thrown to the user when the installation runs on a demo licence and the job asked for is not
    /// permitted under it (for example a file export).
    /// </summary>
    public class DemoLicenseException : UserException
    {
        public DemoLicenseException(string message) : base(message)
        {
        }
    }
}
