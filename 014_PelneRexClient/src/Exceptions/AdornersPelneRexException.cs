/*
 * Defines the exception type for the client's Adorners area, built on PelneRexException. Each of
 * the three constructors passes its arguments to the base and then sets the same resource file,
 * resource group, resource key DynamicMessage and code Client-Adorners-0000000. The two static
 * WithMessage factories create an instance with the given message, and optionally an inner
 * exception, and return the result of AddMetadata.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions;
public class AdornersPelneRexException : PelneRexException
{
    public AdornersPelneRexException()
        : base()
    {
        this.ResourceFileName = "Adorners";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Adorners-0000000";
    }

    public AdornersPelneRexException(string message) : base(message)
    {
        this.ResourceFileName = "Adorners";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Adorners-0000000";
    }

    public AdornersPelneRexException(string message, Exception inner) : base(message, inner)
    {
        this.ResourceFileName = "Adorners";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Adorners-0000000";
    }

    /// <summary>
    /// Only this single-argument factory carries ExceptionDisplay, whose arguments repeat the full
    /// code, its suffix, the group, the file, the factory name and the type name.
    /// </summary>
    [ExceptionDisplay("Client-Adorners-0000000", "0000000", "Client", "Adorners", "WithMessage", "AdornersPelneRexException")]
    public static AdornersPelneRexException WithMessage(string message)
    {
        return new AdornersPelneRexException(message)
            .AddMetadata<AdornersPelneRexException>();
    }

    public static AdornersPelneRexException WithMessage(string message, Exception exception)
    {
        return new AdornersPelneRexException(message, exception)
            .AddMetadata<AdornersPelneRexException>();
    }
}
