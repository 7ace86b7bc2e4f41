/*
 * Declares the AzureSQLServerPDW plugin exception, which offers only generic messages. Its
 * constructors set the resource file, the Plugins group, the DynamicMessage key and the 0000000
 * code. The WithMessage factories wrap caller text, with or without an inner exception, and return
 * the AddMetadata result.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class AzureSQLServerPDWPelneRexException : PelneRexException
    {
        /// <summary>
        /// The parameterless constructor leaves Message to the base class and only sets the four
        /// lookup values.
        /// </summary>
        public AzureSQLServerPDWPelneRexException()
        {
            ResourceFileName = "AzureSQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLServerPDW-0000000";
        }

        public AzureSQLServerPDWPelneRexException(string message) : base(message)
        {
            ResourceFileName = "AzureSQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLServerPDW-0000000";
        }

        public AzureSQLServerPDWPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureSQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLServerPDW-0000000";
        }

        [ExceptionDisplay("Plugins-AzureSQLServerPDW-0000000", "0000000", "Plugins", "AzureSQLServerPDW", "WithMessage", "AzureSQLServerPDWPelneRexException")]
        public static AzureSQLServerPDWPelneRexException WithMessage(string message)
        {
            return new AzureSQLServerPDWPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Like the one-argument form, it keeps code 0000000 because no keyed resource is involved.
        /// </summary>
        public static AzureSQLServerPDWPelneRexException WithMessage(string message, Exception exception)
        {
            return new AzureSQLServerPDWPelneRexException(message, exception).AddMetadata();
        }
    }
}
