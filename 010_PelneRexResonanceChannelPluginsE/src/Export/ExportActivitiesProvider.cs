/*
 * Exports email activity records from the Eloqua channel in two phases.
 * InitializeEmailActivitiesExport builds an export definition for one activity type and send,
 * registers it, starts a data sync job on it, and waits on it through MonitorDataSyncJob before
 * returning the sync ID. HasEmailActivities then reads the synced activities one page at a time
 * with limit and offset. The definition filters by activity type, by creation date on or after the
 * send date, and by either the email deployment ID or the campaign ID.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using System.ComponentModel;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Export
{
    public class ExportActivitiesProvider
    {
        private ExportActivitiesProvider(ChannelEloqua channel)
        {
            Channel = channel;
        }

        public static ExportActivitiesProvider Create(ChannelEloqua channel)
        {
            return new ExportActivitiesProvider(channel);
        }

        protected ChannelEloqua Channel { get; }

        /// <summary>
        /// Fills activities with one page and returns whether more pages follow; a null page gives
        /// an empty list and false.
        /// </summary>
        public bool HasEmailActivities(string dataSynchId, int limit, int offset, out List<EmailActivity> activities)
        {
            activities = new List<EmailActivity>();

            var emailActivities = EloquaHelper.GetEmailActivities(Channel, dataSynchId, limit, offset, out var hasMore);
            if (emailActivities == null)
            {
                return false;
            }

            activities.AddRange(emailActivities);

            return hasMore;
        }

        public void InitializeEmailActivitiesExport(string activityType, EmailSendJob job, out string? dataSynchId)
        {
            var definitionJson = GetEmailActivitiesExportDefinitionJson(activityType, job);
            var activityExportDefUri = EloquaHelper.CreateEmailActivitiesExportDefinition(Channel, definitionJson);
            var dataSyncJob = EloquaHelper.CreateDataSyncJob(Channel, activityExportDefUri);
            // Definition, sync job and monitoring run in order, each using the previous result;
            // dataSynchId is only set after monitoring returns.
            EloquaHelper.MonitorDataSyncJob(Channel, dataSyncJob.SyncId, "Email Activities Export", null);
            dataSynchId = dataSyncJob.SyncId;
        }

        [Localizable(false)]
        private static string GetEmailActivitiesExportDefinitionJson(string activityType, EmailSendJob job)
        {
            // The name ends with the activity type, execution ID, send type and local time as
            // yyyyMMddHHmmss, so repeated exports differ by the second.
            var name = $"NORTALIA-{activityType}-{job.ChannelExecutionId}-{job.SendType}-{DateTime.Now:yyyyMMddHHmmss}";
            
            var filterBuilder = new StringBuilder(128);
            // Quadruple braces are escapes for AppendFormat, so EmailOpen yields
            // '{{Activity.Type}}'='EmailOpen' in the filter.
            filterBuilder.AppendFormat("'{{{{Activity.Type}}}}'='{0}'", activityType);
            // Only the date part of SendDate is used, so activities from earlier on the send day
            // still match.
            filterBuilder.AppendFormat(" AND '{{{{Activity.CreatedAt}}}}'>='{0:yyyy-MM-dd}'", job.SendDate);
            // Any SendType other than EmailDeployment filters on the campaign ID.
            filterBuilder.AppendFormat(string.Equals(job.SendType, EmailSendJob.EmailDeployment, StringComparison.InvariantCultureIgnoreCase) ? " AND '{{{{Activity.Field(EmailDeploymentId)}}}}'='{0}'" : " AND '{{{{Activity.Campaign.Id}}}}'='{0}'", job.SendId);

            var fields = new JObject
            {
                ["ActivityType"] = "{{Activity.Type}}",
                ["ActivityDate"] = "{{Activity.CreatedAt}}",
                ["EmailAddress"] = "{{Activity.Field(EmailAddress)}}"
            };

            if (job.SendType == EmailSendJob.EmailDeployment)
            {
                fields["DeploymentId"] = "{{Activity.Field(EmailDeploymentId)}}";
            }
            else
            {
                // default to campaign
                fields["CampaignId"] = "{{Activity.Campaign.Id}}";
            }

            // Only click-through exports carry the clicked link field.
            if (activityType == "EmailClickthrough")
            {
                fields["EmailClickedThruLink"] = "{{Activity.Field(EmailClickedThruLink)}}";
            }

            // autoDeleteDuration PT12H is an ISO 8601 duration of twelve hours.
            var data = new JObject
            {
                ["name"] = name,
                ["filter"] = filterBuilder.ToString(),
                ["autoDeleteDuration"] = "PT12H",
                ["fields"] = fields
            };

            return data.ToString();
        }
    }
}
