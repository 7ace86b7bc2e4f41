/*
 * Holds the output of a model project job as four identifiers. Each is serialized under a short
 * key and raises a change notification only when its setter receives a different value. The
 * results are delivered whole: paging is reported as unsupported, and any page request hands back
 * the same instance.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ModelProjectJobResults : SerializorBase, IClientJobResults
    {
        /// <summary>
        /// The file and audience IDs are non-nullable, while the workflow association instance and
        /// widget file IDs can also hold null.
        /// </summary>
        private Guid _modelProjectFileID;
        private Guid _audienceID;
        private int? _resultsWorkflowAssociationInstanceID;
        private Guid? _vizualizationWidgetFileID;

        /// <summary>
        /// The attribute pairs this property with the short key "mpFID"; each of the other
        /// properties follows the same pattern with its own key.
        /// </summary>
        [SerializorProperty("mpFID")]
        public Guid ModelProjectFileID
        {
            get
            {
                return _modelProjectFileID;
            }
            set
            {
                // Because of this equality check, assigning the current value again raises no
                // PropertyChanged event.
                if (_modelProjectFileID != value)
                {
                    _modelProjectFileID = value;
                    RaisePropertyChanged("ModelProjectFileID");
                }
            }
        }

        [SerializorProperty("audID")]
        public Guid AudienceID
        {
            get
            {
                return _audienceID;
            }
            set
            {
                if (_audienceID != value)
                {
                    _audienceID = value;
                    RaisePropertyChanged("AudienceID");
                }
            }
        }

        [SerializorProperty("rWAID")]
        public int? ResultsWorkflowAssociationInstanceID
        {
            get
            {
                return _resultsWorkflowAssociationInstanceID;
            }
            set
            {
                // Moving between null and a number, or between two different numbers, counts as a
                // change and notifies; null to null does not.
                if (_resultsWorkflowAssociationInstanceID != value)
                {
                    _resultsWorkflowAssociationInstanceID = value;
                    RaisePropertyChanged("ResultsWorkflowAssociationInstanceID");
                }
            }
        }

        [SerializorProperty("vWID")]
        public Guid? VizualizationWidgetFileID
        {
            get
            {
                return _vizualizationWidgetFileID;
            }
            set
            {
                if (_vizualizationWidgetFileID != value)
                {
                    _vizualizationWidgetFileID = value;
                    RaisePropertyChanged("VizualizationWidgetFileID");
                }
            }
        }

        public bool IsPagingSupported => false;

        /// <summary>
        /// Both arguments are ignored. Any page number, including zero or a negative one, returns
        /// this same object, which matches IsPagingSupported being false.
        /// </summary>
        public IClientJobResults GetResultsForPage(
            string opsConnection,
            int pageNumber)
        {
            return this;
        }
    }
}
