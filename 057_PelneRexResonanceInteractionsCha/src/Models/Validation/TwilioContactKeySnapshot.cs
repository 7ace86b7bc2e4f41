/*
 * Records a contact key's name and whether database queries can use it.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation;

public sealed record TwilioContactKeySnapshot(string Name, bool IsSupportedInDatabaseQueries);
