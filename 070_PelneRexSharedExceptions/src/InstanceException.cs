/*
 * Defines the instance error category. The exception can carry an instance ID, name and type,
 * which neither the constructors nor the factories fill in; callers assign them directly. Only the
 * generic WithMessage factories exist here.
 */
using Newtonsoft.Json;
using System;

namespace PelneRex.Shared.Exceptions
{
    public class InstanceException : PelneRexException
    {
        /// <summary>
        /// InstanceID, InstanceName and InstanceType are plain auto-properties that keep their
        /// defaults unless a caller assigns them.
        /// </summary>
        public Guid InstanceID
        {
            get;
            set;
        }

        public string InstanceName
        {
            get;
            set;
        }

        public string InstanceType
        {
            get;
            set;
        }

        /// <summary>
        /// All constructors tag the exception with the "Instance" file, the "Shared" group and the
        /// default code.
        /// </summary>
        public InstanceException()
        {
            this.ResourceFileName = "Instance";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Instance-0000000";
        }

        public InstanceException(string message)
            : base(message)
        {
            this.ResourceFileName = "Instance";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Instance-0000000";
        }

        public InstanceException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Instance";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Instance-0000000";
        }

        [ExceptionDisplay("Shared-Instance-0000000", "0000000", "Shared", "Instance", "WithMessage", "InstanceException")]
        new public static InstanceException WithMessage(string message)
        {
            // `new` hides the base factory so the result is typed as InstanceException; the
            // instance properties still have to be set afterwards.
            return new InstanceException(message).AddMetadata();
        }

        new public static InstanceException WithMessage(string message, Exception exception)
        {
            return new InstanceException(message, exception).AddMetadata();
        }
    }
}
