using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Represents generic Kissmetrics exceptions.
    /// </summary>
    public class KissmetricsPelneRexException : PelneRexException
    {
        /// <summary>
        /// Instantiates a new instance of the KissmetricsPelneRexException class.
        /// </summary>
        public KissmetricsPelneRexException()
        {
            // Every constructor sets the same resource file, group and key, so an instance built
            // with new and never given a factory's values still resolves to the generic
            // dynamic-message entry under code "Plugins-Kissmetrics-0000000".
            ResourceFileName = "Kissmetrics";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";

            // The all-zero suffix marks the generic code shared by both WithMessage factories;
            // specific factories overwrite it with their own hex suffix.
            ExceptionCode = "Plugins-Kissmetrics-0000000";
        }

        /// <summary>
        /// Instantiates a new instance of the KissmetricsPelneRexException class with a specified error message.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        public KissmetricsPelneRexException(String message)
            : base(message)
        {
            // The base constructor stores the caller's message, and these assignments then tag it
            // as a free-text message rather than a resource-backed one.
            ResourceFileName = "Kissmetrics";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Plugins-Kissmetrics-0000000";
        }

        /// <summary>
        /// Instantiates a new instance of the KissmetricsPelneRexException class with a specified error message
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception.</param>
        public KissmetricsPelneRexException(String message, Exception inner)
            : base(message, inner)
        {
            // Keeps the inner exception as the cause while giving the same generic resource
            // identity as the other constructors.
            ResourceFileName = "Kissmetrics";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Plugins-Kissmetrics-0000000";
        }

        /// <summary>
        /// The given exception with a format message.
        /// </summary>
        [ExceptionDisplay("Plugins-Kissmetrics-0000000", "0000000", "Plugins", "Kissmetrics", "WithMessage", "KissmetricsPelneRexException")]
        public static KissmetricsPelneRexException WithMessage(String message)
        {
            // The caller's text is used as given, with no lookup and no invariant copy, so
            // InvariantMessage is left as whatever the base class holds.
            return new KissmetricsPelneRexException(message).AddMetadata<KissmetricsPelneRexException>();
        }

        /// <summary>
        /// The given exception with a format message and an inner exception that stores the previous exception message.
        /// </summary>
        public static KissmetricsPelneRexException WithMessage(String message, Exception exception)
        {
            // Same as the single-argument form, with the inner exception kept as the cause.
            return new KissmetricsPelneRexException(message, exception).AddMetadata<KissmetricsPelneRexException>();
        }


        /// <summary>
        /// INT: {AppStyle} {Error}.<br />
        /// 
        /// Displayed when a new instance of KissmetricsAdapter could not be created.
        /// </summary>
        [ExceptionDisplay("Plugins-Kissmetrics-963C2954", "963C2954", "Plugins", "Kissmetrics", "FailedToCreateANewKissmetricsAdapterObject", "KissmetricsPelneRexException")]
        public static KissmetricsPelneRexException FailedToCreateANewKissmetricsAdapterObject(Exception exception)
        {
            // The message comes from the strongly typed resource in its current culture; the code
            // set below must match the one in the ExceptionDisplay attribute above.
            var message = PelneRexExceptions.Kissmetrics.FailedToCreateANewKissmetricsAdapterObject;
            var exc = new KissmetricsPelneRexException(message, exception);
            {
                // These four values identify the resource entry, and ResourceKey must equal the
                // name passed to GetString below so the localized and invariant texts come from
                // the same entry.
                exc.ExceptionCode = "Plugins-Kissmetrics-963C2954";
                exc.ResourceKey = "FailedToCreateANewKissmetricsAdapterObject";
                exc.ResourceFileName = "Kissmetrics";
                exc.ResourceGroupName = "Plugins";
            }

            // The invariant copy is only filled when the resource culture is not invariant; in the
            // invariant culture Message already holds that text, so InvariantMessage is left
            // unset.
            if (!PelneRexExceptions.Kissmetrics.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Kissmetrics.ResourceManager.GetString("FailedToCreateANewKissmetricsAdapterObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            // AddMetadata runs last so that it sees the code and resource values assigned above.
            return exc.AddMetadata<KissmetricsPelneRexException>();
        }

        /// <summary>
        /// INT: There is a problem deserializing the response for GetAccounts.<br />
        /// 
        /// Displayed when GetAccounts response could not be extracted.
        /// </summary>
        [ExceptionDisplay("Plugins-Kissmetrics-A25D2BB2", "A25D2BB2", "Plugins", "Kissmetrics", "FailedToExtractGetAccountsResponse", "KissmetricsPelneRexException")]
        public static KissmetricsPelneRexException FailedToExtractGetAccountsResponse()
        {
            var message = PelneRexExceptions.Kissmetrics.FailedToExtractGetAccountsResponse;
            var exc = new KissmetricsPelneRexException(message);
            {
                exc.ExceptionCode = "Plugins-Kissmetrics-A25D2BB2";
                exc.ResourceKey = "FailedToExtractGetAccountsResponse";
                exc.ResourceFileName = "Kissmetrics";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Kissmetrics.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Kissmetrics.ResourceManager.GetString("FailedToExtractGetAccountsResponse", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exc.AddMetadata<KissmetricsPelneRexException>();
        }

        /// <summary>
        /// INT: There is a problem deserializing the response for GetMetricsBySegmentResult.<br />
        /// 
        /// Displayed when GetMetricsBySegmentResult response could not be extracted.
        /// </summary>
        [ExceptionDisplay("Plugins-Kissmetrics-370EB26", "370EB26", "Plugins", "Kissmetrics", "FailedToExtractGetMetricsBySegmentResultResponse", "KissmetricsPelneRexException")]
        public static KissmetricsPelneRexException FailedToExtractGetMetricsBySegmentResultResponse()
        {
            var message = PelneRexExceptions.Kissmetrics.FailedToExtractGetMetricsBySegmentResultResponse;
            var exc = new KissmetricsPelneRexException(message);
            {
                // This suffix has seven hex digits where the others have eight; it must stay
                // identical to the attribute's first two arguments.
                exc.ExceptionCode = "Plugins-Kissmetrics-370EB26";
                exc.ResourceKey = "FailedToExtractGetMetricsBySegmentResultResponse";
                exc.ResourceFileName = "Kissmetrics";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Kissmetrics.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Kissmetrics.ResourceManager.GetString("FailedToExtractGetMetricsBySegmentResultResponse", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exc.AddMetadata<KissmetricsPelneRexException>();
        }

        /// <summary>
        /// INT: There is a problem deserializing the response for GetMetrics.<br />
        /// 
        /// Displayed when GetMetrics response could not be extracted.
        /// </summary>
        [ExceptionDisplay("Plugins-Kissmetrics-CFDFD377", "CFDFD377", "Plugins", "Kissmetrics", "FailedToExtractGetMetricsResponse", "KissmetricsPelneRexException")]
        public static KissmetricsPelneRexException FailedToExtractGetMetricsResponse()
        {
            var message = PelneRexExceptions.Kissmetrics.FailedToExtractGetMetricsResponse;
            var exc = new KissmetricsPelneRexException(message);
            {
                exc.ExceptionCode = "Plugins-Kissmetrics-CFDFD377";
                exc.ResourceKey = "FailedToExtractGetMetricsResponse";
                exc.ResourceFileName = "Kissmetrics";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Kissmetrics.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Kissmetrics.ResourceManager.GetString("FailedToExtractGetMetricsResponse", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exc.AddMetadata<KissmetricsPelneRexException>();
        }

        /// <summary>
        /// INT: There is a problem deserializing the response for GetProperties.<br />
        /// 
        /// Displayed when GetProperties response could not be extracted.
        /// </summary>
        [ExceptionDisplay("Plugins-Kissmetrics-3D34EC2D", "3D34EC2D", "Plugins", "Kissmetrics", "FailedToExtractGetPropertiesResponse", "KissmetricsPelneRexException")]
        public static KissmetricsPelneRexException FailedToExtractGetPropertiesResponse()
        {
            var message = PelneRexExceptions.Kissmetrics.FailedToExtractGetPropertiesResponse;
            var exc = new KissmetricsPelneRexException(message);
            {
                exc.ExceptionCode = "Plugins-Kissmetrics-3D34EC2D";
                exc.ResourceKey = "FailedToExtractGetPropertiesResponse";
                exc.ResourceFileName = "Kissmetrics";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Kissmetrics.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Kissmetrics.ResourceManager.GetString("FailedToExtractGetPropertiesResponse", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exc.AddMetadata<KissmetricsPelneRexException>();
        }

        /// <summary>
        /// INT: There is a problem deserializing the response for GetQueryStatus.<br />
        /// 
        /// Displayed when GetQueryStatus response could not be extracted.
        /// </summary>
        [ExceptionDisplay("Plugins-Kissmetrics-99D6774E", "99D6774E", "Plugins", "Kissmetrics", "FailedToExtractGetQueryStatusResponse", "KissmetricsPelneRexException")]
        public static KissmetricsPelneRexException FailedToExtractGetQueryStatusResponse()
        {
            var message = PelneRexExceptions.Kissmetrics.FailedToExtractGetQueryStatusResponse;
            var exc = new KissmetricsPelneRexException(message);
            {
                exc.ExceptionCode = "Plugins-Kissmetrics-99D6774E";
                exc.ResourceKey = "FailedToExtractGetQueryStatusResponse";
                exc.ResourceFileName = "Kissmetrics";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Kissmetrics.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Kissmetrics.ResourceManager.GetString("FailedToExtractGetQueryStatusResponse", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exc.AddMetadata<KissmetricsPelneRexException>();
        }

        /// <summary>
        /// INT: There is a problem deserializing the response for RunQueryMetricsBySegment.<br />
        /// 
        /// Displayed when RunQueryMetricsBySegment response could not be extracted.
        /// </summary>
        [ExceptionDisplay("Plugins-Kissmetrics-71FFB09A", "71FFB09A", "Plugins", "Kissmetrics", "FailedToExtractRunQueryMetricsBySegmentResponse", "KissmetricsPelneRexException")]
        public static KissmetricsPelneRexException FailedToExtractRunQueryMetricsBySegmentResponse()
        {
            var message = PelneRexExceptions.Kissmetrics.FailedToExtractRunQueryMetricsBySegmentResponse;
            var exc = new KissmetricsPelneRexException(message);
            {
                exc.ExceptionCode = "Plugins-Kissmetrics-71FFB09A";
                exc.ResourceKey = "FailedToExtractRunQueryMetricsBySegmentResponse";
                exc.ResourceFileName = "Kissmetrics";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Kissmetrics.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Kissmetrics.ResourceManager.GetString("FailedToExtractRunQueryMetricsBySegmentResponse", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exc.AddMetadata<KissmetricsPelneRexException>();
        }

        /// <summary>
        /// INT: Failed to get properties (2).<br />
        /// 
        /// Displayed when the GetProperties could not be retrieved.
        /// </summary>
        [ExceptionDisplay("Plugins-Kissmetrics-77672943", "77672943", "Plugins", "Kissmetrics", "FailedToGetProperties", "KissmetricsPelneRexException")]
        public static KissmetricsPelneRexException FailedToGetProperties()
        {
            var message = PelneRexExceptions.Kissmetrics.FailedToGetProperties;
            var exc = new KissmetricsPelneRexException(message);
            {
                exc.ExceptionCode = "Plugins-Kissmetrics-77672943";
                exc.ResourceKey = "FailedToGetProperties";
                exc.ResourceFileName = "Kissmetrics";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Kissmetrics.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Kissmetrics.ResourceManager.GetString("FailedToGetProperties", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exc.AddMetadata<KissmetricsPelneRexException>();
        }

        /// <summary>
        /// INT: The query status URL associated with Kissmetrics has not been specified.<br />
        /// 
        /// Displayed when the query status URL parameter in the request is empty or null.
        /// </summary>
        [ExceptionDisplay("Plugins-Kissmetrics-B18CC77A", "B18CC77A", "Plugins", "Kissmetrics", "QueryStatusUrlIsEmpty", "KissmetricsPelneRexException")]
        public static KissmetricsPelneRexException QueryStatusUrlIsEmpty()
        {
            var message = PelneRexExceptions.Kissmetrics.QueryStatusUrlIsEmpty;
            var exc = new KissmetricsPelneRexException(message);
            {
                exc.ExceptionCode = "Plugins-Kissmetrics-B18CC77A";
                exc.ResourceKey = "QueryStatusUrlIsEmpty";
                exc.ResourceFileName = "Kissmetrics";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Kissmetrics.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.Kissmetrics.ResourceManager.GetString("QueryStatusUrlIsEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exc.AddMetadata<KissmetricsPelneRexException>();
        }

        /// <summary>
        /// INT: The time out period ({0}) expired. Please try again.<br />
        /// 
        /// Displayed when the timeout period expires.
        /// </summary>
        [ExceptionDisplay("Plugins-Kissmetrics-6649AA1D", "6649AA1D", "Plugins", "Kissmetrics", "TimeOutPeriodForRequestHasExpired", "KissmetricsPelneRexException")]
        public static KissmetricsPelneRexException TimeOutPeriodForRequestHasExpired(Object arg0)
		{
            // The localized template is formatted with arg0; a null arg0 formats as an empty
            // string, and a template whose placeholders do not fit one argument throws
            // FormatException here.
            var message = String.Format(PelneRexExceptions.Kissmetrics.TimeOutPeriodForRequestHasExpired, arg0);
            var exc = new KissmetricsPelneRexException(message);
            {
                exc.ExceptionCode = "Plugins-Kissmetrics-6649AA1D";
                exc.ResourceKey = "TimeOutPeriodForRequestHasExpired";
                exc.ResourceFileName = "Kissmetrics";
                exc.ResourceGroupName = "Plugins";
            }

            if (!PelneRexExceptions.Kissmetrics.Culture.IsInvariantUICulture())
            {
                // The invariant template receives the same arg0 so both messages report the same
                // timeout value.
                exc.InvariantMessage = String.Format(PelneRexExceptions.Kissmetrics.ResourceManager.GetString("TimeOutPeriodForRequestHasExpired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            
            return exc.AddMetadata<KissmetricsPelneRexException>();
        }
		
    }
}
