/*
 * Single-method contract that lets a model check itself and return a ValidationResult.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation;

public interface IValidatable
{
    ValidationResult Validate();
}
