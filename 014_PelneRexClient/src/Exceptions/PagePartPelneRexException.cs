/*
 * Defines PagePartPelneRexException as a PelneRexException and gives each instance default
 * resource coordinates. Every constructor stamps the "PagePart" file, "Client" group,
 * "DynamicMessage" key and the 0000000 code. Factories elsewhere overwrite these through object
 * initializers. WithMessage wraps free caller text and runs it through AddMetadata.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePartPelneRexException : PelneRexException
    {
        /// <summary>
        /// Each constructor repeats the same four assignments, so a new default must be added to
        /// all three to stay consistent.
        /// </summary>
        public PagePartPelneRexException()
        {
            this.ResourceFileName = "PagePart";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-PagePart-0000000";
        }
        public PagePartPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "PagePart";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-PagePart-0000000";
        }
        public PagePartPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "PagePart";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-PagePart-0000000";
        }

        /// <summary>
        /// WithMessage keeps the constructor defaults, so the result reports key DynamicMessage and
        /// code Client-PagePart-0000000. It does not assign InvariantMessage here.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-0000000", "0000000", "Client", "PagePart", "WithMessage", "PagePartPelneRexException")]
        public static PagePartPelneRexException WithMessage(string message)
        {
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(new PagePartPelneRexException(message));
        }

        public static PagePartPelneRexException WithMessage(string message, Exception exception)
        {
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(new PagePartPelneRexException(message, exception));
        }
    }
}
