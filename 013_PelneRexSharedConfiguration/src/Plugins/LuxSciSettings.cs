/*
 * Holds configuration for the LuxSci plugin as a record that every property gives a value even
 * when none is supplied: most carry explicit defaults, and the flags and the simulated status code
 * fall back to false or zero. Properties declared with init are fixed once the object is built,
 * while those with set can change later.
 */
using System.Collections.Generic;

namespace PelneRex.Shared.Configuration.Plugins
{
    public record LuxSciSettings
    {
        public int MinimumSelectedContact { get; init; } = 5000;

        public int MessagesPerApi { get; init; } = 1000;

        public int DefaultSendThreshold { get; init; } = 10;

        public int MaxEventsBatchSizeDefault { get; init; } = 10000;

        public int MaxMailMergeBatchSizeDefault { get; init; } = 1000;

        public int DataSyncTimeLimitDefault { get; init; } = 60;

        public int TemplateRetentionPeriodDefault { get; init; } = 7;

        public int ImportEventThresholdDefault { get; init; } = 1;

        public int AsyncReportRetryDefault { get; init; } = 50;

        public int AsyncReportAbandonGraceSeconds { get; init; } = 120;

        public int DeleteTemplateWaitTime { get; init; } = 60 * 1000;
        public string TemplateEditorDefault { get; set; } = "Legacy";

        public int SendingRateDefault { get; set; } = 20;
        public bool ThrowSslError { get; set; }

        /// <summary>
        /// It has no initializer, so it holds 0 unless assigned.
        /// </summary>
        public int SimulatePostSendFailureStatusCode { get; set; }
        public bool SimulatePostSendConnectionReset { get; set; }


        public bool IsSandboxMode { get; init; }

        /// <summary>
        /// These are smaller counterparts of DataSyncTimeLimitDefault (60) and
        /// MaxEventsBatchSizeDefault (10000).
        /// </summary>
        public int SandboxDataSyncTimeLimit { get; init; } = 5;
        public int SandboxMaxEventsBatchSize { get; init; } = 20;
        public int ProgressCheckInterval { get; init; } = 2000;

        public bool ThrowCopyToStreamError { get; set; }

        public string ImportTableName { get; set; } = "NORTALIA_LUXSCI_STATE";

        /// <summary>
        /// Together with the maximum this gives a range of 1000 to 5000, and
        /// MaxMailMergeBatchSizeDefault (1000) sits at its lower end.
        /// </summary>
        public int MaxMailMergeBatchSizeMinimumValue { get; set; } = 1000;

        public int MaxMailMergeBatchSizeMaximumValue { get; set; } = 5000;


        public int MaxConcurrentApiRequestsPerAccount { get; set; } = 5;
        public int MaxDegreeOfParallelism { get; set; } = 10;

        public int NumberOfDaysToBacktrack { get; set; } = 30;

        public string SendRetryPolicy { get; set; } = "Safe";

        /// <summary>
        /// The empty collection expression keeps the list non-null unless a caller assigns null.
        /// </summary>
        public List<int> SendRetryAdditionalStatusCodes { get; set; } = [];
    }
}
