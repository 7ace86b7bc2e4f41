/*
 * Defines the exception type for the AzureSQLServerPDW plugin. It has three constructors that set
 * default resource coordinates (file AzureSQLServerPDW, group Plugins, key DynamicMessage, code
 * ending in 0000000). Its two WithMessage factories wrap free text, optionally with an inner
 * exception, and return the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Plugins.Exceptions
{
    public class AzureSQLServerPDWPelneRexException : PelneRexException
    {
        public AzureSQLServerPDWPelneRexException()
        {
            ResourceFileName = "AzureSQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLServerPDW-0000000";
        }
        
        public AzureSQLServerPDWPelneRexException(string? message) : base(message)
        {
            ResourceFileName = "AzureSQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLServerPDW-0000000";
        }
        
        /// <summary>
        /// The base constructor keeps inner as InnerException; the defaults match the other
        /// constructors.
        /// </summary>
        public AzureSQLServerPDWPelneRexException(string? message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureSQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLServerPDW-0000000";
        }
        
        /// <summary>
        /// The attribute's code must stay equal to the default ExceptionCode set by the
        /// constructors.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureSQLServerPDW-0000000", "0000000", "Plugins", "AzureSQLServerPDW", "WithMessage", "AzureSQLServerPDWPelneRexException")]
        public static AzureSQLServerPDWPelneRexException WithMessage(string message) => new AzureSQLServerPDWPelneRexException(message).AddMetadata();
        
        /// <summary>
        /// Same as the single-argument overload but chains exception; this overload has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static AzureSQLServerPDWPelneRexException WithMessage(string message, Exception exception) => new AzureSQLServerPDWPelneRexException(message, exception).AddMetadata();
    }
}
