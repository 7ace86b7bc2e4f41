/*
 * Signature for handlers of the after-session-update event, given the source and its arguments.
 */
namespace PelneRex.Shared.Serialization;

public delegate void AfterSessionUpdateEventHandler(object source, AfterSessionUpdateEventArgs args);
