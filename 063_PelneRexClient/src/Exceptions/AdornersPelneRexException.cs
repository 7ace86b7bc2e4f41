/*
 * Defines the client exception for the adorners area, with one fixed identity. Each constructor
 * sets the same resource file ("Adorners"), group ("Client"), key ("DynamicMessage") and code
 * ("Client-Adorners-0000000") after its base constructor runs, so the identity holds whichever
 * constructor is used. The WithMessage factories build through the matching constructor and return
 * whatever AddMetadata returns.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex;

namespace PelneRex.Client.Exceptions
{
    public class AdornersPelneRexException : PelneRexException
    {
        public AdornersPelneRexException()
        {
            ResourceFileName = "Adorners";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            
            ExceptionCode = "Client-Adorners-0000000";
        }

        public AdornersPelneRexException(string message) : base(message)
        {
            ResourceFileName = "Adorners";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            
            ExceptionCode = "Client-Adorners-0000000";
        }

        public AdornersPelneRexException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "Adorners";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            
            ExceptionCode = "Client-Adorners-0000000";
        }
        
        /// <summary>
        /// The attribute repeats the exception code, its suffix, group, file, factory name and type
        /// name; keep these in step with the ExceptionCode set in the constructors.
        /// </summary>
        [ExceptionDisplay("Client-Adorners-0000000", "0000000", "Client", "Adorners", "WithMessage", "AdornersPelneRexException")]
        public static AdornersPelneRexException WithMessage(string message)
        {
            var result = new AdornersPelneRexException(message);
            return result.AddMetadata();
        }

        public static AdornersPelneRexException WithMessage(string message, System.Exception exception)
        {
            var result = new AdornersPelneRexException(message, exception);
            return result.AddMetadata();
        }

    }
    
}
