/*
 * Defines a user exception that carries only a caller-supplied message. Every constructor assigns
 * resource file "AzureSQLServerPDW", group "Plugins", key "DynamicMessage" and code
 * "Plugins-AzureSQLServerPDW-0000000". The two WithMessage factories differ only in whether an
 * inner exception is passed on, and both return the result of AddMetadata.
 */
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Shared;


namespace PelneRex.Plugins.Exceptions
{
    public class AzureSQLServerPDWUserException : UserException
    {
        public AzureSQLServerPDWUserException()
        {
            ResourceFileName = "AzureSQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLServerPDW-0000000";
        }
        
        public AzureSQLServerPDWUserException(string message) : base(message)
        {
            ResourceFileName = "AzureSQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLServerPDW-0000000";
        }

        public AzureSQLServerPDWUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureSQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLServerPDW-0000000";
        }

        /// <summary>
        /// The attribute restates the constructors' code, its suffix, the group and the file,
        /// together with this factory's name and the class name.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureSQLServerPDW-0000000", "0000000", "Plugins", "AzureSQLServerPDW", "WithMessage", "AzureSQLServerPDWUserException")]
        public static AzureSQLServerPDWUserException WithMessage(string message)
        {
            return new AzureSQLServerPDWUserException(message).AddMetadata();
        }

        public static AzureSQLServerPDWUserException WithMessage(string message, System.Exception exception)
        {
            return new AzureSQLServerPDWUserException(message, exception).AddMetadata();
        }
    }
}
