/*
 * Sends Enterprise Library log output into the client deployment status log. Log entries are
 * mapped from their trace event type to an error, warning or information status, and plain text
 * writes are logged as information.
 */
using PelneRex.Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
 using PelneRex.Microsoft.Practices.EnterpriseLibrary.Logging;
 using PelneRex.Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
 using PelneRex.Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
 using System.ComponentModel;
 using System.Diagnostics;
 
 namespace PelneRex.Resonance.ClusterShared.Client
 {
     [Localizable(false)]
     [ConfigurationElementType(typeof(CustomTraceListenerData))]
     public class ClientDeploymentLogTraceListener : CustomTraceListener
     {
         public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
         {
             var logEntry = data as LogEntry;
             if (logEntry != null)
             {
                 // Critical and Error both become Error and Warning stays Warning. Every other
                 // event type, such as Information or Verbose, is logged as Information.
                 switch (eventType)
                 {
                     case TraceEventType.Critical:
                     case TraceEventType.Error:
                         // The first argument is always an empty string, so these messages carry
                         // no separate source text in the status log.
                         ClientDeploymentStatusLog.LogMessage(string.Empty, logEntry.Message, DeploymentLogStatus.Error);
                         break;
 
                     case TraceEventType.Warning:
                         ClientDeploymentStatusLog.LogMessage(string.Empty, logEntry.Message, DeploymentLogStatus.Warning);
                         break;
 
                     default:
                         ClientDeploymentStatusLog.LogMessage(string.Empty, logEntry.Message, DeploymentLogStatus.Information);
                         break;
                 }
             }
             else
             {
                 // Data that is not a LogEntry has no Message to read, so it goes to the base
                 // listener's own handling.
                 base.TraceData(eventCache, source, eventType, id, data);
             }
         }
 
         /// <summary>
         /// Write and WriteLine behave the same here, because each call becomes one separate
         /// information entry.
         /// </summary>
         public override void Write(string message)
         {
             ClientDeploymentStatusLog.LogMessage(string.Empty, message, DeploymentLogStatus.Information);
         }
 
         public override void WriteLine(string message)
         {
             ClientDeploymentStatusLog.LogMessage(string.Empty, message, DeploymentLogStatus.Information);
         }
     }
 }
