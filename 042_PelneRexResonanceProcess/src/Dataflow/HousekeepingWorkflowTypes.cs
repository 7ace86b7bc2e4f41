/*
 * Kinds of workflow housekeeping covers: interaction and audience runs, and data connectors.
 */
namespace PelneRex.Resonance.Process.Dataflow;

public enum HousekeepingWorkflowTypes
{
    InteractionTest,
    InteractionProduction,
    AudienceTest,
    AudienceSnapshot,
    DataConnector
}
