/*
 * Carries a workflow waterfall summary as XML text and rebuilds it on demand as a SummaryResults
 * object. Only the XML string carries a serializor key. The SummaryResults property parses it with
 * a DataContractSerializer on every read, so each read produces a new object.
 */
using System;
using System.IO;
using System.Xml;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Mechanism by which the client job results are gathered by the caller
    /// </summary>
    public class WorkflowWaterfallResults : SerializorBase, IClientJobResults
    {
        private string _summaryResultsXML;

        // Property to expose Summary Results
        public SummaryResults SummaryResults 
        {
            get
            {
                // Check if there is job results XML set
                if (string.IsNullOrEmpty(_summaryResultsXML))
                {
                    // With nothing stored, the parse is skipped entirely and callers get null.
                    return null;
                }
                
                // Malformed XML, or content that is not a SummaryResults, yields null instead of
                // an exception. A null from this property therefore does not tell a missing report
                // apart from an unreadable one.
                try
                {
                    // Create data contract serializer
                    var reader = new System.Runtime.Serialization.DataContractSerializer(typeof(SummaryResults)); 
                    var stringReader = new System.IO.StringReader(_summaryResultsXML);

                    // Parse XML data
                    var deserialized = (PelneRex.Resonance.Process.WorkflowInteraction.SummaryResults)reader.ReadObject(System.Xml.XmlReader.Create(stringReader));
                    return deserialized;
                }
                catch (Exception)
                {
                    // Ignore exceptions from deserialization failures
                }
                
                return null;
            }
        }
        
        [SerializorProperty("srX")]
        public string SummaryResultsXML
        {
            get
            {
                return _summaryResultsXML;
            }
            set
            {
                if (_summaryResultsXML == value)
                {
                    return;
                }
                _summaryResultsXML = value;
            }
        }

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }

        public bool IsPagingSupported => false;
    }
}
