/*
 * Plain settable container for the inputs of a survey respondent import: survey XML, two temporary
 * tables, paging and batch sizes, client identity, database access and the channel instance;
 * LastSynchronizationDate is nullable and may be left unset.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.DatabaseAccess;
using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo
{
    public class ImportSurveyRespondentArgs
    {
        public XElement SurveyElements { get; set; }
        public DatabaseTable RespondentResponseTempTable { get; set; }
        public DatabaseTable RespondentTempTable { get; set; }
        public int ApiResultPageSize { get; set; }
        public int DataImportBatchSize { get; set; }
        public Guid ClientID { get; set; }
        public IDatabaseAccess DatabaseAccess { get; set; }
        public ChannelSurveyGizmoInstance SubscriptionGroupInstance { get; set; }
        public DateTime? LastSynchronizationDate { get; set; }
    }
}
