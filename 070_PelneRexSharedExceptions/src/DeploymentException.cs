/*
 * Defines the deployment-area exception: the constructors set a generic Shared-Deployment-0000000
 * code with key DynamicMessage, and the factories build specific errors from templates in the
 * Deployment resource class. The factories take object arguments and fill the template's numbered
 * placeholders with string.Format. The current-culture template produces Message; when the culture
 * is not invariant, the invariant template is formatted again into InvariantMessage. Each factory
 * returns the result of AddMetadata, and its ExceptionDisplay attribute repeats the code and key
 * it assigns.
 */
using System;
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;

namespace PelneRex.Shared.Exceptions
{
    public class DeploymentException : PelneRexException
    {
        /// <summary>
        /// These defaults hold only for direct construction and WithMessage; every specific factory
        /// replaces code and key afterwards.
        /// </summary>
        public DeploymentException()
        {
            ResourceFileName = "Deployment";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Deployment-0000000";
        }

        public DeploymentException(string message) : base(message)
        {
            ResourceFileName = "Deployment";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Deployment-0000000";
        }

        public DeploymentException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Deployment";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Deployment-0000000";
        }

        [ExceptionDisplay(
            "Shared-Deployment-0000000",
            "0000000",
            "Shared",
            "Deployment",
            "WithMessage",
            "DeploymentException")]
        public static DeploymentException WithMessage(string message)
        {
            return new DeploymentException(message).AddMetadata();
        }

        /// <summary>
        /// Unlike the one-argument overload, this one carries no ExceptionDisplay attribute.
        /// </summary>
        public static DeploymentException WithMessage(string message, Exception exception)
        {
            return new DeploymentException(message, exception).AddMetadata();
        }
        [ExceptionDisplay(
            "Shared-Deployment-9C7AA955",
            "9C7AA955",
            "Shared",
            "Deployment",
            "DeploymentXmlFileNotFound",
            "DeploymentException")]
        public static DeploymentException DeploymentXmlFileNotFound(Object arg0)
        {
            // arg0 fills {0}; if the template refers to an index with no argument, string.Format
            // throws FormatException before the exception object is created.
            var message = string.Format(PelneRexExceptions.Deployment.DeploymentXmlFileNotFound,new Object[]{arg0});
            var ex = new DeploymentException(message)
            {
                ExceptionCode = "Shared-Deployment-9C7AA955",
                ResourceKey = "DeploymentXmlFileNotFound",
                ResourceFileName = "Deployment",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.Deployment.Culture.IsInvariantUICulture())
            {
                // Only the template text is invariant: string.Format without a format provider
                // still formats numbers and dates in the current culture. If GetString finds no
                // entry, it returns null and string.Format throws ArgumentNullException.
                ex.InvariantMessage = string.Format(PelneRexExceptions.Deployment.ResourceManager.GetString("DeploymentXmlFileNotFound", System.Globalization.CultureInfo.InvariantCulture),new Object[]{arg0});
            }

            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-Deployment-D7C2E6A8",
            "D7C2E6A8",
            "Shared",
            "Deployment",
            "JobWithNameNotFoundInProcessorInDeploymentFile",
            "DeploymentException")]
        public static DeploymentException JobWithNameNotFoundInProcessorInDeploymentFile(Object arg0,Object arg1,Object arg2)
        {
            // The three arguments map in order to {0}, {1} and {2}; for example, (a, b, c) puts a
            // wherever the template has {0}.
            var message = string.Format(PelneRexExceptions.Deployment.JobWithNameNotFoundInProcessorInDeploymentFile,new Object[]{arg0,arg1,arg2});
            var ex = new DeploymentException(message)
            {
                ExceptionCode = "Shared-Deployment-D7C2E6A8",
                ResourceKey = "JobWithNameNotFoundInProcessorInDeploymentFile",
                ResourceFileName = "Deployment",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.Deployment.Culture.IsInvariantUICulture())
            {
                // The same array is reused, so the localized and invariant templates must use the
                // same placeholder numbering.
                ex.InvariantMessage = string.Format(PelneRexExceptions.Deployment.ResourceManager.GetString("JobWithNameNotFoundInProcessorInDeploymentFile", System.Globalization.CultureInfo.InvariantCulture),new Object[]{arg0,arg1,arg2});
            }

            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-Deployment-B5C20658",
            "B5C20658",
            "Shared",
            "Deployment",
            "ProcessorJobTypeNotFoundInDeploymentFile",
            "DeploymentException")]
        public static DeploymentException ProcessorJobTypeNotFoundInDeploymentFile(Object arg0,Object arg1)
        {
            // Two arguments fill {0} and {1} in both templates.
            var message = string.Format(PelneRexExceptions.Deployment.ProcessorJobTypeNotFoundInDeploymentFile,new Object[]{arg0,arg1});
            var ex = new DeploymentException(message)
            {
                ExceptionCode = "Shared-Deployment-B5C20658",
                ResourceKey = "ProcessorJobTypeNotFoundInDeploymentFile",
                ResourceFileName = "Deployment",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.Deployment.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Deployment.ResourceManager.GetString("ProcessorJobTypeNotFoundInDeploymentFile", System.Globalization.CultureInfo.InvariantCulture),new Object[]{arg0,arg1});
            }

            return ex.AddMetadata();
        }
    }
}
