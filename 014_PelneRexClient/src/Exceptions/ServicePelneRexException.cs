using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
namespace PelneRex.Client.Exceptions
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;
    using global::PelneRex.Shared.Exceptions;
    using global::PelneRex.Shared;
    using global::PelneRex.Client.Exceptions.Globalization;

    /// <summary>
    /// Represents an exception in the Service subsystem
    /// of the client-side code.
    /// </summary>
    public class ServicePelneRexException : PelneRexException
    {
        /// <summary>
        /// Initializes a new instance of the PelneRexException class.
        /// </summary>
        public ServicePelneRexException() : base()
        {
            // Service errors use the "Service" resource file under the "Client" group. Unnamed
            // errors use the "DynamicMessage" key.
            this.ResourceFileName = "Service";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
    
            // This is the generic code for free-text service errors. It must match the attribute
            // on WithMessage(string).
            this.ExceptionCode = "Client-Service-0000000";
        }
    
        /// <summary>
        /// Initializes a new instance of the PelneRexException class.
        /// </summary>
        public ServicePelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Service";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
    
            this.ExceptionCode = "Client-Service-0000000";
        }
    
        /// <summary>
        /// Initializes a new instance of the PelneRexException class.
        /// </summary>
        public ServicePelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Service";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
    
            this.ExceptionCode = "Client-Service-0000000";
        }

        /// <summary>
        /// A generic exception message; this is only written to logs, and is not supposed
        /// to be shown to users.
        /// </summary>
        [ExceptionDisplay("Client-Service-0000000", "0000000", "Client", "Service", "WithMessage", "ServicePelneRexException")]
        public static ServicePelneRexException WithMessage(string message)
        {
            // Callers should throw the value returned here, because AddMetadata has been applied
            // to it.
            return new ServicePelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// A generic exception message; this is only written to logs, and is not supposed
        /// to be shown to users.
        /// </summary>
        public static ServicePelneRexException WithMessage(string message, Exception exception)
        {
            return new ServicePelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// No HttpClient could be created as there is no access token available and no
        /// username and password was supplied to retrieve new one.
        /// </summary>
        [ExceptionDisplay("Client-Service-20E3DCFC", "20E3DCFC", "Client", "Service", "NoHttpclientCouldBeCreatedAsThereIsNoAccesstokenAvailableAndNoUsernamepasswordWasSuppliedToRetrieveNewOne", "ServicePelneRexException")]
        public static ServicePelneRexException NoHttpclientCouldBeCreatedAsThereIsNoAccesstokenAvailableAndNoUsernamepasswordWasSuppliedToRetrieveNewOne()
        {
            // There is no inner exception here, because the condition is detected directly rather
            // than caught.
            var ex = new ServicePelneRexException(
                PelneRexExceptions.Service.NoHttpclientCouldBeCreatedAsThereIsNoAccesstokenAvailableAndNoUsernamepasswordWasSuppliedToRetrieveNewOne)
            {
                ExceptionCode = "Client-Service-20E3DCFC",
                ResourceKey = "NoHttpclientCouldBeCreatedAsThereIsNoAccesstokenAvailableAndNoUsernamepasswordWasSuppliedToRetrieveNewOne",
                ResourceFileName = "Service",
                ResourceGroupName = "Client"
            };
            // InvariantMessage is set only for a non-invariant resource Culture, as in the other
            // factories.
            if (!PelneRexExceptions.Service.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Service.ResourceManager.GetString("NoHttpclientCouldBeCreatedAsThereIsNoAccesstokenAvailableAndNoUsernamepasswordWasSuppliedToRetrieveNewOne", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Unable to deserialize response info
        /// </summary>
        [ExceptionDisplay("Client-Service-EE91F0A4", "EE91F0A4", "Client", "Service", "UnableToDeserializeResponseInfo", "ServicePelneRexException")]
        public static ServicePelneRexException UnableToDeserializeResponseInfo(Exception exception)
        {
            // The deserialization failure is kept as InnerException. The code and key must mirror
            // the ExceptionDisplay attribute.
            var ex = new ServicePelneRexException(
                PelneRexExceptions.Service.UnableToDeserializeResponseInfo,
                exception)
            {
                ExceptionCode = "Client-Service-EE91F0A4",
                ResourceKey = "UnableToDeserializeResponseInfo",
                ResourceFileName = "Service",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Service.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Service.ResourceManager.GetString("UnableToDeserializeResponseInfo", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied last, after InvariantMessage.
            return ex.AddMetadata();
        }
    }
}
