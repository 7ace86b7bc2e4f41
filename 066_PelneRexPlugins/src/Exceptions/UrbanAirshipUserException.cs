/*
 * Defines the Urban Airship plugin's user exception, which has no resource-backed factories. Every
 * instance carries the "DynamicMessage" key and the code ending in "0000000". Its text comes only
 * from the caller, through WithMessage or a constructor.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class UrbanAirshipUserException : UserException
    {
        public UrbanAirshipUserException()
        {
            this.ResourceFileName = "UrbanAirship";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-UrbanAirship-0000000";
        }

        public UrbanAirshipUserException(string message) : base(message)
        {
            this.ResourceFileName = "UrbanAirship";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-UrbanAirship-0000000";
        }

        public UrbanAirshipUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "UrbanAirship";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-UrbanAirship-0000000";
        }

        /// <summary>
        /// Only this one-argument overload carries ExceptionDisplay. Both overloads return the
        /// result of AddMetadata rather than the bare new instance.
        /// </summary>
        [ExceptionDisplay("Plugins-UrbanAirship-0000000", "0000000", "Plugins", "UrbanAirship", "WithMessage", "UrbanAirshipUserException")]
        public static UrbanAirshipUserException WithMessage(string message)
        {
            return new UrbanAirshipUserException(message).AddMetadata<UrbanAirshipUserException>();
        }

        /// <summary>
        /// exception is passed to the two-argument constructor, which hands it to the base class as
        /// the inner exception alongside the caller's message.
        /// </summary>
        public static UrbanAirshipUserException WithMessage(string message, Exception exception)
        {
            return new UrbanAirshipUserException(message, exception).AddMetadata<UrbanAirshipUserException>();
        }
    }
}
