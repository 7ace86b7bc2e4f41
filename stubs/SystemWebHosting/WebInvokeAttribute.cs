// Stand-in for WCF's System.ServiceModel.Web.WebInvokeAttribute and WebMessageBodyStyle (see
// SystemWebHosting.csproj): the route of an operation, read by the host.
namespace System.ServiceModel.Web
{
    public enum WebMessageBodyStyle
    {
        Bare,
        Wrapped,
        WrappedRequest,
        WrappedResponse,
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class WebInvokeAttribute : Attribute
    {
        public string Method { get; set; } = "POST";

        public string UriTemplate { get; set; }

        public WebMessageBodyStyle BodyStyle { get; set; } = WebMessageBodyStyle.Bare;
    }
}
