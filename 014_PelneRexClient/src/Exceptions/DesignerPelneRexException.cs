/*
 * Sets default resource tags on designer exceptions: each constructor marks the instance as coming
 * from the Designer resource file in the Client group, with the DynamicMessage key and a default
 * code. The static factories override these values in object initializers, which run after the
 * constructor.
 */
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public partial class DesignerPelneRexException : PelneRexException
    {
        public DesignerPelneRexException()
        {
            // The same four defaults are repeated in every constructor, so a change here must be
            // made in all three.
            ResourceFileName = "Designer";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Designer-0000000";
        }

        public DesignerPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "Designer";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Designer-0000000";
        }

        public DesignerPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Designer";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Designer-0000000";
        }
    }
}
