using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Represents Linkedin exceptions.
    /// </summary>
    public class LinkedinPelneRexException : PelneRexException
    {
        /// <summary>
        /// Instantiates a new instance of the LinkedinPelneRexException class.
        /// </summary>
        public LinkedinPelneRexException()
        {
            // Each constructor sets the same resource file, group and key, so an instance not
            // given a factory's values resolves to the generic entry under code
            // "Plugins-Linkedin-0000000".
            ResourceFileName = "Linkedin";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Plugins-Linkedin-0000000";
        }
        
        /// <summary>
        /// Instantiates a new instance of the LinkedinPelneRexException class with a specified error message.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        public LinkedinPelneRexException(String message)
            : base(message)
        {
            // The base constructor stores the caller's text; these assignments mark it as a
            // free-text message.
            ResourceFileName = "Linkedin";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Plugins-Linkedin-0000000";
        }

        /// <summary>
        /// Instantiates a new instance of the LinkedinPelneRexException class with a specified error message
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception.</param>
        public LinkedinPelneRexException(String message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Linkedin";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Plugins-Linkedin-0000000";
        }

        /// <summary>
        /// The given exception with a format message.
        /// </summary>
        [ExceptionDisplay("Plugins-Linkedin-0000000", "0000000", "Plugins", "Linkedin", "WithMessage", "LinkedinPelneRexException")]
        public static LinkedinPelneRexException WithMessage(String message)
        {
            // The caller's text is used as given, with no resource lookup and no invariant copy.
            return new LinkedinPelneRexException(message).AddMetadata<LinkedinPelneRexException>();
        }

        /// <summary>
        /// The given exception with a format message and an inner exception that stores the previous exception message.
        /// </summary>
        public static LinkedinPelneRexException WithMessage(String message, Exception exception)
        {
            return new LinkedinPelneRexException(message, exception).AddMetadata<LinkedinPelneRexException>();
        }


        /// <summary>
        /// INT: {AppStyle} {Error}.<br />
        /// 
        /// Displayed when a new instance of the LinkedIn channel could not be created.
        /// </summary>
        [ExceptionDisplay("Plugins-Linkedin-C2D5313B", "C2D5313B", "Plugins", "Linkedin", "FailedToCreateANewLinkedInCallChannelObject", "LinkedinPelneRexException")]
        public static LinkedinPelneRexException FailedToCreateANewLinkedInCallChannelObject(Exception exception)
        {
            // The localized text is taken in the resource's current culture; the code set below
            // must match the ExceptionDisplay attribute.
            var message = PelneRexExceptions.Linkedin.FailedToCreateANewLinkedInCallChannelObject;
            var exc = new LinkedinPelneRexException(message, exception);
            {
                // ResourceKey must equal the name passed to GetString below so the localized and
                // invariant texts come from the same resource entry.
                exc.ExceptionCode = "Plugins-Linkedin-C2D5313B";
                exc.ResourceKey = "FailedToCreateANewLinkedInCallChannelObject";
                exc.ResourceFileName = "Linkedin";
                exc.ResourceGroupName = "Plugins";
            }

            // The invariant copy is only looked up when the culture differs from invariant, where
            // Message would already hold that text.
            if (!PelneRexExceptions.Linkedin.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Linkedin.ResourceManager.GetString("FailedToCreateANewLinkedInCallChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // AddMetadata runs last so that it sees the resource identity assigned above.
            return exc.AddMetadata<LinkedinPelneRexException>();
        }

        /// <summary>
        /// INT: There is a problem retrieving the authentication URL for the LinkedIn channel.<br />
        /// 
        /// Displayed when the authentication URL for the LinkedIn channel could not be retrieved.
        /// </summary>
        [ExceptionDisplay("Plugins-Linkedin-A112B34B", "A112B34B", "Plugins", "Linkedin", "FailedToRetrieveTheAuthenticationURLForTheLinkedInChannel", "LinkedinPelneRexException")]
        public static LinkedinPelneRexException FailedToRetrieveTheAuthenticationURLForTheLinkedInChannel()
        {
            var message = PelneRexExceptions.Linkedin.FailedToRetrieveTheAuthenticationURLForTheLinkedInChannel;
            var exc = new LinkedinPelneRexException(message);
            {
                exc.ExceptionCode = "Plugins-Linkedin-A112B34B";
                exc.ResourceKey = "FailedToRetrieveTheAuthenticationURLForTheLinkedInChannel";
                exc.ResourceFileName = "Linkedin";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Linkedin.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Linkedin.ResourceManager.GetString("FailedToRetrieveTheAuthenticationURLForTheLinkedInChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exc.AddMetadata<LinkedinPelneRexException>();
        }

        /// <summary>
        /// INT: There is a problem sharing the status in LinkedIn.<br />
        /// 
        /// Displayed when the LinkedIn channel fails to share a message.
        /// </summary>
        [ExceptionDisplay("Plugins-Linkedin-37968456", "37968456", "Plugins", "Linkedin", "FailedToShareStatusInLinkedIn", "LinkedinPelneRexException")]
        public static LinkedinPelneRexException FailedToShareStatusInLinkedIn()
        {
            var message = PelneRexExceptions.Linkedin.FailedToShareStatusInLinkedIn;
            var exc = new LinkedinPelneRexException(message);
            {
                exc.ExceptionCode = "Plugins-Linkedin-37968456";
                exc.ResourceKey = "FailedToShareStatusInLinkedIn";
                exc.ResourceFileName = "Linkedin";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Linkedin.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Linkedin.ResourceManager.GetString("FailedToShareStatusInLinkedIn", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exc.AddMetadata<LinkedinPelneRexException>();
        }

        /// <summary>
        /// INT: LinkedIn authentication was not successful.<br />
        /// 
        /// Displayed when authentication in LinkedIn fails.
        /// </summary>
        [ExceptionDisplay("Plugins-Linkedin-A6D0EBC8", "A6D0EBC8", "Plugins", "Linkedin", "LinkedInAuthenticationWasNotSuccessful", "LinkedinPelneRexException")]
        public static LinkedinPelneRexException LinkedInAuthenticationWasNotSuccessful()
        {
            var message = PelneRexExceptions.Linkedin.LinkedInAuthenticationWasNotSuccessful;
            var exc = new LinkedinPelneRexException(message);
            {
                exc.ExceptionCode = "Plugins-Linkedin-A6D0EBC8";
                exc.ResourceKey = "LinkedInAuthenticationWasNotSuccessful";
                exc.ResourceFileName = "Linkedin";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Linkedin.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Linkedin.ResourceManager.GetString("LinkedInAuthenticationWasNotSuccessful", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exc.AddMetadata<LinkedinPelneRexException>();
        }

        /// <summary>
        /// INT: The type of the LinkedIn template is not camel case.<br />
        /// 
        /// Displayed when we have a non-camel case LinkedIn template type (We need it to be cameled case).
        /// </summary>
        [ExceptionDisplay("Plugins-Linkedin-5112C7DF", "5112C7DF", "Plugins", "Linkedin", "LinkedInTemplateIsNotOfTheCorrectType", "LinkedinPelneRexException")]
        public static LinkedinPelneRexException LinkedInTemplateIsNotOfTheCorrectType()
        {
            var message = PelneRexExceptions.Linkedin.LinkedInTemplateIsNotOfTheCorrectType;
            var exc = new LinkedinPelneRexException(message);
            {
                exc.ExceptionCode = "Plugins-Linkedin-5112C7DF";
                exc.ResourceKey = "LinkedInTemplateIsNotOfTheCorrectType";
                exc.ResourceFileName = "Linkedin";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Linkedin.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Linkedin.ResourceManager.GetString("LinkedInTemplateIsNotOfTheCorrectType", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exc.AddMetadata<LinkedinPelneRexException>();
        }

        /// <summary>
        /// INT: The privacy entry for the LinkedIn post is not valid.<br />
        /// 
        /// Displayed when the privacy entry for LinkedIn post is not valid (valid values are 'Public' or 'Private').
        /// </summary>
        [ExceptionDisplay("Plugins-Linkedin-A399AB5B", "A399AB5B", "Plugins", "Linkedin", "PrivacyOfTheLinkedInPostIsInvalid", "LinkedinPelneRexException")]
        public static LinkedinPelneRexException PrivacyOfTheLinkedInPostIsInvalid()
        {
            // The ExceptionDisplay code, ExceptionCode and ResourceKey must all stay aligned with
            // this resource name, because the entry is resolved from them.
            var message = PelneRexExceptions.Linkedin.PrivacyOfTheLinkedInPostIsInvalid;
            var exc = new LinkedinPelneRexException(message);
            {
                exc.ExceptionCode = "Plugins-Linkedin-A399AB5B";
                exc.ResourceKey = "PrivacyOfTheLinkedInPostIsInvalid";
                exc.ResourceFileName = "Linkedin";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Linkedin.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Linkedin.ResourceManager.GetString("PrivacyOfTheLinkedInPostIsInvalid", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exc.AddMetadata<LinkedinPelneRexException>();
        }
		
    }
}
