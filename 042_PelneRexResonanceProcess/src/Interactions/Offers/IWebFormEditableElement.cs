/*
 * Adds what a user-editable field needs to a web form element: required-flag support and value,
 * hint text, label layout flags, an optional database lookup mapping, and submission validation.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.Process.Interactions.Web;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public interface IWebFormEditableElement : IWebFormElement
    {
        bool IsRequiredSupported { get; }
        bool IsRequired { get; set; }
        string HintText { get; set; }

        /// <summary>
        /// Reports whether a submission is valid; the out value is always assigned on a normal
        /// return, as C# requires.
        /// </summary>
        bool IsValidSubmission(string submittedValue, out string modifiedValue);
        bool IsSelfLabeling { get; }
        bool IsSingleLineList { get; }
        bool IsControlOverriddingInputBelowLabel { get; }

        bool IsInputBelowLabel { get; }
        bool IsInputAlwaysBelowLabel { get; set; }
        bool IsInputAlwaysBelowLabelEnabled { get; }


        bool IsDatabaseLookupMappingPermitted { get; }
        DatabaseDecisionCachedAttributes MapsToDatabaseLookup { get; set; }
    }
}
