/*
 * Carries a message code and its ordered arguments, both serialized as data-contract members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Exceptions
{
    [DataContract]
    public class Message
    {
        [DataMember]
        public string Code { get; set;}

        [DataMember]
        public List<object> Arguments { get; set;} = new List<object>();

        public Message(string code)
        {
            this.Code = code;
        }

        public Message(string code, params object[] args)
        {
            this.Code = code;
            // A null args array, as from Message(code, (object[])null), makes this loop throw
            // NullReferenceException; an empty array leaves Arguments empty.
            foreach (var arg in args)
            {
                this.Arguments.Add(arg);
            }
        }
    }
}
