/*
 * Adds factories that build MarkLogic exceptions from localized resource strings instead of caller
 * text. Each factory reads its template from the MarkLogic resource class, formats in any
 * argument, constructs the exception, replaces the constructor's DynamicMessage key and 0000000
 * code with its own, stores an invariant-culture copy of the text when the resource culture is not
 * invariant, and returns the result of AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public partial class MarkLogicUserException
    {
        /// <summary>
        /// The attribute's first argument must match the ExceptionCode assigned below and its fifth
        /// the ResourceKey; for example, Plugins-MarkLogic-6DB5E31C is the group, the file and the
        /// short code 6DB5E31C joined by hyphens.
        /// </summary>
        [ExceptionDisplay("Plugins-MarkLogic-6DB5E31C", "6DB5E31C", "Plugins", "MarkLogic", "AttributeComparisonIsNotCurrentlySupported", "MarkLogicUserException")]
        public static MarkLogicUserException AttributeComparisonIsNotCurrentlySupported()
        {
            var message = Globalization.UserExceptions.MarkLogic.AttributeComparisonIsNotCurrentlySupported;
            var e = new MarkLogicUserException(message);
            // Overwrites the generic code and key written by the constructor with the ones
            // belonging to this message.
            e.ExceptionCode = "Plugins-MarkLogic-6DB5E31C";
            e.ResourceKey = "AttributeComparisonIsNotCurrentlySupported";
            e.ResourceFileName = "MarkLogic";
            e.ResourceGroupName = "Plugins";
            // When the resource culture is already invariant, the localized message is the
            // invariant text, so InvariantMessage is left as the constructor left it.
            if (!Globalization.UserExceptions.MarkLogic.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString resolves against the invariant culture.
                e.InvariantMessage = Globalization.UserExceptions.MarkLogic.ResourceManager.GetString("AttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<MarkLogicUserException>();
        }

        [ExceptionDisplay("Plugins-MarkLogic-478E9261", "478E9261", "Plugins", "MarkLogic", "AttributeTypeDoesNotSupportGettingValues", "MarkLogicUserException")]
        public static MarkLogicUserException AttributeTypeDoesNotSupportGettingValues(object arg0)
        {
            // The same arg0 goes into the localized template here and into the invariant template
            // below, so both messages show the same value; a null arg0 is formatted as an empty
            // string.
            var message = global::System.String.Format(Globalization.UserExceptions.MarkLogic.AttributeTypeDoesNotSupportGettingValues, arg0);
            var e = new MarkLogicUserException(message);
            e.ExceptionCode = "Plugins-MarkLogic-478E9261";
            e.ResourceKey = "AttributeTypeDoesNotSupportGettingValues";
            e.ResourceFileName = "MarkLogic";
            e.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.MarkLogic.Culture.IsInvariantUICulture())
            {
                // If the invariant lookup returns null, String.Format throws ArgumentNullException
                // here and no exception object is returned.
                e.InvariantMessage = global::System.String.Format(Globalization.UserExceptions.MarkLogic.ResourceManager.GetString("AttributeTypeDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<MarkLogicUserException>();
        }

        [ExceptionDisplay("Plugins-MarkLogic-6CC51508", "6CC51508", "Plugins", "MarkLogic", "ExportTemplateWithSortingAttributesIsNotYetSupported", "MarkLogicUserException")]
        public static MarkLogicUserException ExportTemplateWithSortingAttributesIsNotYetSupported()
        {
            // No arguments are needed, so the resource text is used as it is, without
            // String.Format.
            var message = Globalization.UserExceptions.MarkLogic.ExportTemplateWithSortingAttributesIsNotYetSupported;
            var e = new MarkLogicUserException(message);
            e.ExceptionCode = "Plugins-MarkLogic-6CC51508";
            e.ResourceKey = "ExportTemplateWithSortingAttributesIsNotYetSupported";
            e.ResourceFileName = "MarkLogic";
            e.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.MarkLogic.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.MarkLogic.ResourceManager.GetString("ExportTemplateWithSortingAttributesIsNotYetSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<MarkLogicUserException>();
        }
    }
}
