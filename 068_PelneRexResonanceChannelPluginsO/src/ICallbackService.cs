/*
 * Declares the REST contract for the callback service. Two POST operations take the raw request
 * body as a Stream, and PostEvents also binds clientId from the path. Three GET operations return
 * plain strings.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace PelneRex.Resonance.ChannelPlugins.OutboundDelivery
{
    [ServiceContract]
    public interface ICallbackService
    {        
        /// <summary>
        /// With the Bare body style, the Stream parameter receives the unwrapped request body,
        /// while clientId comes only from the URI template.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "PostEvents/{clientId}", BodyStyle = WebMessageBodyStyle.Bare)]
        string PostEvents(string clientId, Stream data);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "PostEvent", BodyStyle = WebMessageBodyStyle.Bare)]
        string PostEvent(Stream data);

        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "Test")]
        string Test();

        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "PostSavedEvents?clientId={clientId}")]
        string PostSavedEvents(string clientId);

        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "GetFolderLocation")]
        string GetFolderLocation();
    }
}
