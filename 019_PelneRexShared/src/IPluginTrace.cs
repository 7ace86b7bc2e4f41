/*
 * One settable switch that turns plugin tracing on or off.
 */
namespace PelneRex.Shared;

public interface IPluginTrace
{
	bool TraceEnabled { get; set; }
}
