/*
 * Holds one queue message and its parsed form. Parse classifies the trimmed body by its first
 * character: '{' or '[' means JSON, which is converted to XML; '<' means XML; anything else stays
 * a plain string. A body that fails to parse sets IsParsedOK to false and records the reason in
 * ParseError instead of throwing. The lock and remove operations complete immediately in this
 * class and can be overridden, and the synchronous wrappers block on them.
 */
using System;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    public class QueueMessage
    {
        public string MessageBodyString { get; set; }

        public bool IsParsedOK { get; set; }
        public string ParseError { get; set; }

        public bool IsQueueEmpty { get; set; }
        public Exception QueueException { get; set; }

        public MessageBodyType BodyType { get; set; }
        /// <summary>
        /// Excluded from System.Text.Json serialization, so a serialized message carries the raw
        /// body string but not the XML tree.
        /// </summary>
        [JsonIgnore]
        public XElement MessageBodyXML { get; set; }

        public void Parse(string messageBody)
        {
            //Set the values for defaults
            MessageBodyString = messageBody;
            // The defaults are reset first so that calling Parse again does not keep the previous
            // XML or body type.
            MessageBodyXML = null;
            BodyType = MessageBodyType.String;
            IsParsedOK = true;

            // A null body stays a String type that counts as parsed, with no XML.
            if (messageBody != null)
            {
                var body = messageBody.Trim();
                //Handle newtonsoft json
                if (body.StartsWith('{') || body.StartsWith('['))
                {
                    BodyType = MessageBodyType.JSON;
                    try
                    {
                        // The JSON is converted to an XDocument whose root element is named
                        // "Root". That gives JSON and XML bodies the same XElement form in
                        // MessageBodyXML.
                        var jsonDoc = Newtonsoft.Json.JsonConvert.DeserializeXNode(body, "Root", false, true);
                        MessageBodyXML = jsonDoc.Root;
                    }
                    catch (Exception ex)
                    {
                        //This request can not be parsed, record the reason why we skip the data
                        IsParsedOK = false;
                        ParseError = ex.Message;
                    }
                }
                else if (body.StartsWith('<'))
                {
                    BodyType = MessageBodyType.XML;
                    try
                    {
                        MessageBodyXML = XElement.Parse(messageBody);
                    }
                    catch (Exception ex)
                    {
                        //This request can not be parsed, record the reason why we skip the data
                        IsParsedOK = false;
                        ParseError = ex.Message;
                    }
                }
            }
        }

        /// <summary>
        /// The base version does nothing and completes at once.
        /// </summary>
        public virtual Task AbandonLockAsync()
        {
            return Task.CompletedTask;
        }

        public virtual Task RefreshLockAsync()
        {
            return Task.CompletedTask;
        }

        public virtual Task RemoveMessageAsync()
        {
            return Task.CompletedTask;
        }

        #region "Legacy Sync Support - will be removed in later version"

        /// <summary>
        /// Blocks the calling thread until the async operation finishes.
        /// </summary>
        public void AbandonLock()
        {
            AbandonLockAsync().ConfigureAwait(false).GetAwaiter().GetResult();
        }

        public void RefreshLock()
        {
            RefreshLockAsync().ConfigureAwait(false).GetAwaiter().GetResult();
        }

        public void RemoveMessage()
        {
            RemoveMessageAsync().ConfigureAwait(false).GetAwaiter().GetResult();
        }

        #endregion
    }
}
