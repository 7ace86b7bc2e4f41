/*
 * Defines a user exception whose message is supplied by the caller. Every constructor stamps
 * resource file "ChannelTemplates", group "Plugins", key "DynamicMessage" and code
 * "Plugins-ChannelTemplates-0000000". Both WithMessage factories return the result of AddMetadata
 * on the new instance.
 */
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Shared;


namespace PelneRex.Plugins.Exceptions
{
    public class ChannelTemplatesUserException : UserException
    {
        public ChannelTemplatesUserException()
        {
            ResourceFileName = "ChannelTemplates";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ChannelTemplates-0000000";
        }
        
        public ChannelTemplatesUserException(string message) : base(message)
        {
            ResourceFileName = "ChannelTemplates";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ChannelTemplates-0000000";
        }

        public ChannelTemplatesUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "ChannelTemplates";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ChannelTemplates-0000000";
        }

        /// <summary>
        /// The attribute's arguments mirror the code, its 0000000 suffix, the group and the file
        /// set in the constructors, followed by the factory and class names.
        /// </summary>
        [ExceptionDisplay("Plugins-ChannelTemplates-0000000", "0000000", "Plugins", "ChannelTemplates", "WithMessage", "ChannelTemplatesUserException")]
        public static ChannelTemplatesUserException WithMessage(string message)
        {
            return new ChannelTemplatesUserException(message).AddMetadata();
        }

        public static ChannelTemplatesUserException WithMessage(string message, System.Exception exception)
        {
            return new ChannelTemplatesUserException(message, exception).AddMetadata();
        }
    }
}
