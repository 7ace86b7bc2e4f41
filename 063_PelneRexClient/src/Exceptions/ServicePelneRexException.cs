/*
 * Builds the exceptions for the client's service layer, following the same scheme as the selection
 * rule designer exceptions. The constructors default to the DynamicMessage key and the
 * zero-suffixed Client-Service code. Each named factory swaps in its own code and key and reads
 * its text from the Service resource class. It adds the invariant-culture text when that class is
 * not on the invariant UI culture, and returns the instance after AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using System;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Client.Exceptions.Globalization;

    /// <summary>
    /// This class has two named factories. One reports a missing token and missing credentials and
    /// has no inner exception; the other wraps a failed deserialization.
    /// </summary>
    public class ServicePelneRexException : PelneRexException
    {
        public ServicePelneRexException() 
        {
            this.ResourceFileName = "Service";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Service-0000000";
}
        
        public ServicePelneRexException(string message) : base(message) 
        {
            this.ResourceFileName = "Service";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Service-0000000";
}
        
        /// <summary>
        /// The base constructor keeps the inner exception, and the defaults below stay in place
        /// until a factory's initializer overwrites them.
        /// </summary>
        public ServicePelneRexException(string message, Exception inner) : base(message, inner) 
        {
            this.ResourceFileName = "Service";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Service-0000000";
}
        
        [ExceptionDisplay("Client-Service-0000000", "0000000", @"Client", @"Service", @"WithMessage", @"ServicePelneRexException")]
        public static ServicePelneRexException WithMessage(string message)
        {
            return new ServicePelneRexException(message).AddMetadata();
        }
        /// <summary>
        /// This overload has no attribute, but because the constructor defaults are left untouched
        /// it yields the same Client-Service-0000000 code as the overload above.
        /// </summary>
        public static ServicePelneRexException WithMessage(string message, Exception exception)
        {
            return new ServicePelneRexException(message, exception).AddMetadata();
        }
        
        [ExceptionDisplay("Client-Service-20E3DCFC", "20E3DCFC", @"Client", @"Service", @"NoHttpclientCouldBeCreatedAsThereIsNoAccesstokenAvailableAndNoUsernamepasswordWasSuppliedToRetrieveNewOne", @"ServicePelneRexException")]
        public static ServicePelneRexException NoHttpclientCouldBeCreatedAsThereIsNoAccesstokenAvailableAndNoUsernamepasswordWasSuppliedToRetrieveNewOne()
        {
            // The factory takes no parameters, so the condition is described only by the resource
            // text. Nothing about the missing token or credentials is stored on the exception.
            var message = PelneRexExceptions.Service.NoHttpclientCouldBeCreatedAsThereIsNoAccesstokenAvailableAndNoUsernamepasswordWasSuppliedToRetrieveNewOne;
            var result = new ServicePelneRexException(message)
            {
                ExceptionCode = "Client-Service-20E3DCFC",
                ResourceKey = "NoHttpclientCouldBeCreatedAsThereIsNoAccesstokenAvailableAndNoUsernamepasswordWasSuppliedToRetrieveNewOne",
                ResourceFileName = "Service",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Service.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Service.ResourceManager.GetString("NoHttpclientCouldBeCreatedAsThereIsNoAccesstokenAvailableAndNoUsernamepasswordWasSuppliedToRetrieveNewOne", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        
        [ExceptionDisplay("Client-Service-EE91F0A4", "EE91F0A4", @"Client", @"Service", @"UnableToDeserializeResponseInfo", @"ServicePelneRexException")]
        public static ServicePelneRexException UnableToDeserializeResponseInfo(Exception exception)
        {
            var message = PelneRexExceptions.Service.UnableToDeserializeResponseInfo;
            // The deserialization error is wrapped so the original exception stays reachable
            // through InnerException. Only the code and key mark it as this specific case.
            var result = new ServicePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Service-EE91F0A4",
                ResourceKey = "UnableToDeserializeResponseInfo",
                ResourceFileName = "Service",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Service.Culture))
            {
                // Looked up by key string, not through the property read above, so both have to
                // name UnableToDeserializeResponseInfo for the two texts to correspond.
                result.InvariantMessage = PelneRexExceptions.Service.ResourceManager.GetString("UnableToDeserializeResponseInfo", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
    }
}
