/*
 * Signature for IInstance.OnProgressUpdate subscribers, receiving the sender and progress update
 * data.
 */
namespace PelneRex.Resonance.Process.Base.ProcessInstance;

public delegate void ProgressUpdateEventHandler(object source, ProgressUpdateEventArgs args);
