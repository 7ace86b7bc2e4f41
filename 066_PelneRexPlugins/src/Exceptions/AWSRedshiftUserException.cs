/*
 * Builds AWSRedshift exceptions. The constructors give a default identity: resource file
 * AWSRedshift, group Plugins, key DynamicMessage and a code ending in 0000000. WithMessage keeps
 * that identity for free-form text. The two named factories follow one sequence: read the
 * localized resource string, construct the exception, overwrite its code and resource key with the
 * entry's own, optionally attach the invariant-culture text, then return the result of
 * AddMetadata. The code in each ExceptionDisplay attribute matches the code the method assigns, so
 * the two must be edited together.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class AWSRedshiftUserException : UserException
    {
        /// <summary>
        /// The body sets the identity after the base constructor runs, so all three overloads end
        /// with the same four values whichever base overload was chosen.
        /// </summary>
        public AWSRedshiftUserException()
        {
            ResourceFileName = "AWSRedshift";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWSRedshift-0000000";
        }
        
        public AWSRedshiftUserException(string message) : base (message)
        {
            ResourceFileName = "AWSRedshift";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWSRedshift-0000000";
        }

        public AWSRedshiftUserException(string message, Exception inner) : base (message, inner)
        {
            ResourceFileName = "AWSRedshift";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWSRedshift-0000000";
        }
        
        [ExceptionDisplay("Plugins-AWSRedshift-0000000", "0000000", "Plugins", "AWSRedshift", "WithMessage", "AWSRedshiftUserException")]
        public static AWSRedshiftUserException WithMessage(string message)
        {
            return (new AWSRedshiftUserException(message)).AddMetadata();
        }

        public static AWSRedshiftUserException WithMessage(string message, System.Exception exception)
        {
            return (new AWSRedshiftUserException(message, exception)).AddMetadata();
        }

        /// <summary>
        /// Takes no arguments, so the resource text is used as-is with no string.Format step.
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-D5862FA1", "D5862FA1", "Plugins", "AWSRedshift", "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "AWSRedshiftUserException")]
        public static AWSRedshiftUserException MapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            var message = Globalization.UserExceptions.AWSRedshift.MapAttributesMustBeBasedOnStringColumnsContainingValidJSON;
            var exception = new AWSRedshiftUserException(message);
            // Replaces the constructor's 0000000 code and DynamicMessage key. The code is
            // "Plugins-" plus the file name, a dash and the attribute's second argument.
            exception.ExceptionCode = "Plugins-AWSRedshift-D5862FA1";
            exception.ResourceKey = "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON";
            exception.ResourceFileName = "AWSRedshift";
            exception.ResourceGroupName = "Plugins";
            // When the resource class's culture is not the invariant UI culture, the invariant
            // text is read under the same key and stored as well. When it is invariant,
            // InvariantMessage is left as the constructor left it.
            if (!Globalization.UserExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.AWSRedshift.ResourceManager.GetString("MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// arg0 fills each {0} in the resource template. For example, arg0 = "Orders" puts "Orders"
        /// wherever {0} appears. A null arg0 is formatted as an empty string.
        /// </summary>
        [ExceptionDisplay("Plugins-AWSRedshift-85C6E4B1", "85C6E4B1", "Plugins", "AWSRedshift", "TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteOrLogic", "AWSRedshiftUserException")]
        public static AWSRedshiftUserException TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteOrLogic(object arg0)
        {
            var message = string.Format(Globalization.UserExceptions.AWSRedshift.TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteOrLogic, arg0);
            var exception = new AWSRedshiftUserException(message);
            exception.ExceptionCode = "Plugins-AWSRedshift-85C6E4B1";
            exception.ResourceKey = "TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteOrLogic";
            exception.ResourceFileName = "AWSRedshift";
            exception.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.AWSRedshift.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template, so both texts name the
                // same value.
                exception.InvariantMessage = string.Format(Globalization.UserExceptions.AWSRedshift.ResourceManager.GetString("TableRequiresPrimaryKeyToBeConfiguredInOrderToExecuteOrLogic", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
    }
}
