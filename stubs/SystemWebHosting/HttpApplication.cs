// Stand-in for ASP.NET's System.Web.HttpApplication and HttpServerUtility (see SystemWebHosting.csproj): the
// application class a web host derives from; the host records a request's unhandled error on its Server.
namespace System.Web
{
    public class HttpApplication
    {
        public HttpServerUtility Server { get; } = new HttpServerUtility();
    }

    public class HttpServerUtility
    {
        private Exception _lastError;

        public Exception GetLastError() => _lastError;

        /// <summary>
        /// Records the request's unhandled error (the host's part).
        /// </summary>
        public void AddError(Exception exception) => _lastError = exception;
    }
}
