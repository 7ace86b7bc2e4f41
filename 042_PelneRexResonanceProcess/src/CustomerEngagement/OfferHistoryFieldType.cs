/*
 * Which offer-history field a value refers to: output, activity, offer or interaction name.
 */
namespace PelneRex.Resonance.Process.CustomerEngagement;

public enum OfferHistoryFieldType
{
    DataflowOutputName,
    FulfilmentActivityName,
    OfferName,
    InteractionName
}
