/*
 * Exception type with the three standard constructors and static factories. WithArguments joins
 * its arguments with string.Concat to build the message, so ("id ", 5) gives "id 5", and a null
 * argument adds nothing.
 */
using Newtonsoft.Json;
using System;


namespace PelneRex.Resonance.Web.Shared
{
    public class InteractionException : Exception
    {
        #region Ctor

        public InteractionException()
            : base()
        {
        }

        public InteractionException(string message)
            : base(message)
        {
        }

        public InteractionException(string message, Exception inner)
            : base(message, inner)
        {
        }

        public static InteractionException WithMessage(string message)
        {
            return new InteractionException(message);
        }

        public static InteractionException WithArguments(Exception exception, params Object[] args)
        {
            return new InteractionException(string.Concat(args), exception);
        }

        public static InteractionException WithArguments(params Object[] args)
        {
            return new InteractionException(string.Concat(args));
        }
        #endregion

    }
}
