/*
 * Defines the client's Analysis exception type on top of PelneRexException, with the generic code
 * Client-Analysis-0000000 and the resource key DynamicMessage. The two specific factories wrap a
 * caller's exception with a localized message from PelneRexExceptions.Analysis. Each replaces the
 * generic code and key with its own, and also stores the invariant-culture text when the resource
 * culture is not invariant. Every factory returns the result of AddMetadata.
 */
using System;
using System.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Client.Exceptions.Globalization;

namespace PelneRex.Client.Exceptions;
public class AnalysisPelneRexException : PelneRexException
{
    public AnalysisPelneRexException()
        : base()
    {
        this.ResourceFileName = "Analysis";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Analysis-0000000";
    }

    public AnalysisPelneRexException(string message) : base(message)
    {
        this.ResourceFileName = "Analysis";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Analysis-0000000";
    }

    public AnalysisPelneRexException(string message, Exception inner) : base(message, inner)
    {
        this.ResourceFileName = "Analysis";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Analysis-0000000";
    }

    [ExceptionDisplay("Client-Analysis-0000000", "0000000", "Client", "Analysis", "WithMessage", "AnalysisPelneRexException")]
    public static AnalysisPelneRexException WithMessage(string message)
    {
        return new AnalysisPelneRexException(message)
            .AddMetadata<AnalysisPelneRexException>();
    }

    public static AnalysisPelneRexException WithMessage(string message, Exception exception)
    {
        return new AnalysisPelneRexException(message, exception)
            .AddMetadata<AnalysisPelneRexException>();
    }
    [ExceptionDisplay("Client-Analysis-572986F6", "572986F6", "Client", "Analysis", "FailedToDetermineOfVennsetUniverseIsUnderCurrentMousePoint", "AnalysisPelneRexException")]
    public static AnalysisPelneRexException FailedToDetermineOfVennsetUniverseIsUnderCurrentMousePoint(Exception exception)
    {
        // The message is read from the generated resource property, so it is in that resource
        // class's current culture. The object initializer runs after the constructor, so these
        // values replace the generic code and DynamicMessage key the constructor just set.
        var ex = new AnalysisPelneRexException(PelneRexExceptions.Analysis.FailedToDetermineOfVennsetUniverseIsUnderCurrentMousePoint, exception)
        {
            ExceptionCode = "Client-Analysis-572986F6",
            ResourceKey = "FailedToDetermineOfVennsetUniverseIsUnderCurrentMousePoint",
            ResourceFileName = "Analysis",
            ResourceGroupName = "Client",
        };
        // When IsInvariantUICulture returns false for the resource class's Culture,
        // InvariantMessage gets the same entry looked up with CultureInfo.InvariantCulture.
        // Otherwise InvariantMessage is left as the base leaves it.
        if (!PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToDetermineOfVennsetUniverseIsUnderCurrentMousePoint", CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<AnalysisPelneRexException>();
    }
    [ExceptionDisplay("Client-Analysis-F11B9F77", "F11B9F77", "Client", "Analysis", "FailedToFindAllVennsetObjectsUnderCurrentMousePoint", "AnalysisPelneRexException")]
    public static AnalysisPelneRexException FailedToFindAllVennsetObjectsUnderCurrentMousePoint(Exception exception)
    {
        // The steps match the factory above, using code suffix F11B9F77 and its own resource key.
        // The key string passed to GetString below must name the same entry as this property, so
        // both texts come from one resource.
        var ex = new AnalysisPelneRexException(PelneRexExceptions.Analysis.FailedToFindAllVennsetObjectsUnderCurrentMousePoint, exception)
        {
            ExceptionCode = "Client-Analysis-F11B9F77",
            ResourceKey = "FailedToFindAllVennsetObjectsUnderCurrentMousePoint",
            ResourceFileName = "Analysis",
            ResourceGroupName = "Client",
        };
        if (!PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToFindAllVennsetObjectsUnderCurrentMousePoint", CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<AnalysisPelneRexException>();
    }
}
