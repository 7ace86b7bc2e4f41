/*
 * Outcomes of a run in an API response: success, error, aborted or unknown.
 */
namespace PelneRex.Shared.DMOAPI.ResponseModels;

public enum RunResult { success, error, aborted, unknown }
