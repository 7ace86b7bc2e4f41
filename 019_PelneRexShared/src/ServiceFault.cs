/*
 * Data contract carrying an error code, a message and optional XML details for a service fault.
 */
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace PelneRex.Shared;

[DataContract]
public class ServiceFault
{
    /// <summary>
    /// The shorter constructors fill omitted parts with empty strings, so the code and message
    /// start non-null.
    /// </summary>
    public ServiceFault() : this("", "") { }
    public ServiceFault(string message) : this("", message) { }
    public ServiceFault(string code, string message)
    {
        ErrorCode = code;
        ErrorMessage = message;
    }

    [DataMember]
    public string ErrorCode { get; set; }

    [DataMember]
    public string ErrorMessage { get; set; }

    [DataMember]
    public XElement Details { get; set; }
}
