/*
 * Builds the user-facing errors of the SpliceMachine plugin, each bound to an entry of the
 * SpliceMachine resource file in the Plugins group. The constructors fill default identity fields
 * for free text, and WithMessage uses them as they are. The three named factories overwrite the
 * code and key and take their text from the generated resource class. They also add an
 * invariant-culture copy unless that class's Culture is invariant, then return the result of
 * AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Code suffixes here repeat ones used by other plugin classes for the same key names, such as
    /// 478E9261 and F8ACB44. The full code still differs because it includes the resource file
    /// name.
    /// </summary>
    public class SpliceMachineUserException : UserException
    {
        public SpliceMachineUserException()
            : base()
        {
            ResourceFileName = "SpliceMachine";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SpliceMachine-0000000";
        }

        public SpliceMachineUserException(string message)
            : base(message)
        {
            ResourceFileName = "SpliceMachine";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SpliceMachine-0000000";
        }

        /// <summary>
        /// The inner exception is passed to the base so it stays reachable as InnerException, and
        /// the defaults match the other overloads.
        /// </summary>
        public SpliceMachineUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "SpliceMachine";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SpliceMachine-0000000";
        }

        [ExceptionDisplay("Plugins-SpliceMachine-0000000", "0000000", "Plugins", "SpliceMachine", "WithMessage", "SpliceMachineUserException")]
        public static SpliceMachineUserException WithMessage(string message)
        {
            return (new SpliceMachineUserException(message)).AddMetadata<SpliceMachineUserException>();
        }

        /// <summary>
        /// Carries the default code along with the caller's text and inner exception; no resource
        /// is read.
        /// </summary>
        public static SpliceMachineUserException WithMessage(string message, System.Exception exception)
        {
            return (new SpliceMachineUserException(message, exception)).AddMetadata<SpliceMachineUserException>();
        }

        [ExceptionDisplay("Plugins-SpliceMachine-6DB5E31C", "6DB5E31C", "Plugins", "SpliceMachine", "AttributeComparisonIsNotCurrentlySupported", "SpliceMachineUserException")]
        public static SpliceMachineUserException AttributeComparisonIsNotCurrentlySupported()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SpliceMachine.AttributeComparisonIsNotCurrentlySupported;
            // Only ExceptionCode and ResourceKey differ from the constructor defaults;
            // ResourceFileName and ResourceGroupName are set again with the same values.
            var exception = new SpliceMachineUserException(message)
            {
                ExceptionCode = "Plugins-SpliceMachine-6DB5E31C",
                ResourceKey = "AttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "SpliceMachine",
                ResourceGroupName = "Plugins"
            };
            // When the Culture is judged invariant, this branch is skipped and only Message
            // carries text, leaving InvariantMessage unset.
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SpliceMachine.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SpliceMachine.ResourceManager.GetString("AttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SpliceMachineUserException>();
        }

        /// <summary>
        /// arg0 fills the {0} slot of the template. For example, arg0 = 42 with a template holding
        /// {0} puts 42 in that place, in both the localized and the invariant text.
        /// </summary>
        [ExceptionDisplay("Plugins-SpliceMachine-478E9261", "478E9261", "Plugins", "SpliceMachine", "AttributeTypeDoesNotSupportGettingValues", "SpliceMachineUserException")]
        public static SpliceMachineUserException AttributeTypeDoesNotSupportGettingValues(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SpliceMachine.AttributeTypeDoesNotSupportGettingValues, arg0);
            var exception = new SpliceMachineUserException(message)
            {
                ExceptionCode = "Plugins-SpliceMachine-478E9261",
                ResourceKey = "AttributeTypeDoesNotSupportGettingValues",
                ResourceFileName = "SpliceMachine",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SpliceMachine.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0 and no format provider,
                // so arg0 itself is still rendered in the current culture.
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SpliceMachine.ResourceManager.GetString("AttributeTypeDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<SpliceMachineUserException>();
        }

        [ExceptionDisplay("Plugins-SpliceMachine-F8ACB44", "F8ACB44", "Plugins", "SpliceMachine", "CannotOutputDataSampleToSameTableAsTheResolutionTable", "SpliceMachineUserException")]
        public static SpliceMachineUserException CannotOutputDataSampleToSameTableAsTheResolutionTable()
        {
            // Read through the generated resource property, so this text follows the resource
            // class's culture setting.
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SpliceMachine.CannotOutputDataSampleToSameTableAsTheResolutionTable;
            var exception = new SpliceMachineUserException(message)
            {
                ExceptionCode = "Plugins-SpliceMachine-F8ACB44",
                ResourceKey = "CannotOutputDataSampleToSameTableAsTheResolutionTable",
                ResourceFileName = "SpliceMachine",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SpliceMachine.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SpliceMachine.ResourceManager.GetString("CannotOutputDataSampleToSameTableAsTheResolutionTable", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the object AddMetadata gives back, typed as SpliceMachineUserException, so
            // the caller can throw it directly.
            return exception.AddMetadata<SpliceMachineUserException>();
        }
    }
}
