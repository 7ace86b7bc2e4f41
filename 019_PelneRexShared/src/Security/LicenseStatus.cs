using System;
using System.Diagnostics;
using PelneRex.Shared.Globalization;

namespace PelneRex.Shared.Security
{
    /// <summary>
    /// A helper object for keeping track of license status within a running method
    /// for a service.
    /// </summary>
    public class LicenseStatus
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseStatus"/> class.
        /// </summary>
        /// <param name="clientAccessConnectionString">The client access connection string.</param>
        /// <param name="serviceName">Name of the service.</param>
        public LicenseStatus(string clientAccessConnectionString, string serviceName)
        {
            ClientAccessConnectionString = clientAccessConnectionString;
            ServiceName = serviceName;

            // Starts as valid so the first failed or expired check logs once; the transition logic
            // only logs when this flag flips.
            IsLicenseValid = true;
            IsRemoteValidationEnabled = false;
        }

        /// <summary>
        /// Gets or sets the client access connection string.
        /// </summary>
        /// <value>
        /// The client access connection string.
        /// </value>
        private string ClientAccessConnectionString { get; set; }

        /// <summary>
        /// Gets or sets the name of the service.
        /// </summary>
        /// <value>
        /// The name of the service.
        /// </value>
        private string ServiceName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the license is valid.
        /// </summary>
        /// <value>
        /// <c>true</c> if the license is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsLicenseValid { get; set; }

        /// <summary>
        /// Gets or sets the date of the last check.
        /// </summary>
        /// <value>
        /// The date of the last check.
        /// </value>
        public DateTime? DateOfLastCheck { get; set; }

        /// <summary>
        /// Gets or sets the days to expire.
        /// </summary>
        /// <value>
        /// The days to expire.
        /// </value>
        public double DaysToExpire { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is remote validation enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is remote validation enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsRemoteValidationEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is a demonstration license.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is demo license; otherwise, <c>false</c>.
        /// </value>
        public bool IsDemoLicense { get; set; }

        /// <summary>
        /// Gets the license status.
        /// </summary>
        /// <param name="isCloudNode">whether is in cloud node</param>
        /// <param name="isMasterNodeCheck">whether is master node</param>
        /// <returns>Whether the license is valid.</returns>
        public bool GetLicenseStatus(bool isCloudNode, bool isMasterNodeCheck)
        {
            if (DateOfLastCheck == null)
            {
                // No check has happened yet, so validate immediately regardless of the cached
                // state.
                return ValidateLicense(isCloudNode, isMasterNodeCheck);
            }

            var lastCheck = DateOfLastCheck.Value;

            /* For licenses that are near the end (0.1 days), check every 10 minutes. */
            if (IsLicenseValid == true && DaysToExpire <= 0.1)
            {
                // Checked before the hourly rule so a valid licence at 0.1 days or less is
                // re-checked after 10 minutes instead of waiting an hour.
                if (DateTime.Now.Subtract(lastCheck).TotalMinutes > 10)
                {
                    return ValidateLicense(isCloudNode, isMasterNodeCheck);
                }
            }

            /* For valid licenses aproaching expiry (less than one day) or with remote verification, check every hour. */
            if (IsLicenseValid == true)
            {
                if (DateTime.Now.Subtract(lastCheck).TotalHours > 1)
                {
                    // A valid licence with more than one day left and no remote validation falls
                    // through to the daily rule below.
                    if (DaysToExpire <= 1 || IsRemoteValidationEnabled == true)
                    {
                        return ValidateLicense(isCloudNode, isMasterNodeCheck);
                    }
                }
            }

            /* For valid licenses with more than one day remaining, check every day. */
            if (IsLicenseValid == true && DaysToExpire > 1)
            {
                if (DateTime.Now.Subtract(lastCheck).TotalDays > 1)
                {
                    return ValidateLicense(isCloudNode, isMasterNodeCheck);
                }
            }

            /* For invalid licenses, check every minute to see if we should stop the service. */
            if (IsLicenseValid == false)
            {
                // An invalid licence is re-checked every minute so the service can resume soon
                // after a valid licence appears.
                if (DateTime.Now.Subtract(lastCheck).TotalMinutes > 1)
                {
                    return ValidateLicense(isCloudNode, isMasterNodeCheck);
                }
            }

            // Inside every interval the cached result is returned without touching the licence
            // store.
            return IsLicenseValid;
        }

        /// <summary>
        /// Handles the service activation being valid or invalid.
        /// </summary>
        /// <returns>Whether the license is valid.</returns>
        private bool ValidateLicense(bool isCloudNode, bool isMasterNodeCheck)
        {
            // Set before the lookup so a throwing lookup still counts as a check and is not
            // retried on every call.
            DateOfLastCheck = DateTime.Now;

            try
            {
                DaysToExpire = LicenseHelper.GetNumberOfDaysToExpiry(ClientAccessConnectionString, isCloudNode, isMasterNodeCheck, out bool isRemoteValidationEnabled, out bool isDemoLicense);
                IsRemoteValidationEnabled = isRemoteValidationEnabled;
                IsDemoLicense = isDemoLicense;
            }
            catch (Exception ex)
            {
                // Logs only on the valid-to-invalid transition, so repeated failures do not flood
                // the logs.
                if (IsLicenseValid == true)
                {
                    IsLicenseValid = false;
                    LogMessage(string.Format(Globalization.Shared.ServiceCannotRunWithoutValidLicense, ex.Message, ServiceName), TraceEventType.Critical);
                }
                // A failed lookup always reports invalid, leaving DaysToExpire,
                // IsRemoteValidationEnabled and IsDemoLicense at their earlier values.
                return false;
            }

            /* Check if the license is about to, or has expired. */
            if (DaysToExpire <= 0 && IsLicenseValid == true)
            {
                IsLicenseValid = false;
                LogMessage(string.Format("The license has expired. The {0} service cannot run without a valid license.", ServiceName), TraceEventType.Critical);
            }
            else if (DaysToExpire > 0)
            {
                if (IsLicenseValid == false)
                {
                    IsLicenseValid = true;
                    LogMessage(string.Format("A valid license has been found. The {0} service will resume.", ServiceName), TraceEventType.Information);
                }

                // Warns on every check within 28 days; for example 3.6 days is rounded to 4 in the
                // message.
                if (DaysToExpire <= 28)
                {
                    LogMessage(string.Format("The license for the service '{0}' will expire in {1} day(s).", ServiceName, Math.Round(DaysToExpire).ToString()), TraceEventType.Warning);
                }
            }

            /* Return if the license is valid. */
            return IsLicenseValid;
        }

        /// <summary>
        /// Logs the message.
        /// </summary>
        /// <param name="message">The message.</param>
        private void LogMessage(string message, TraceEventType logType)
        {
            // The logger may depend on infrastructure that is down, so failures are swallowed and
            // the event log below is still written.
            try
            {
                LoggerHelper.Log(message, logType);
            }
            catch (Exception)
            {
                /* 
                 * Do not throw the exception.
                 * Log the exception to the event log incase there is a serious infrastructure
                 * issue - such as unavailable databse.
                 */
            }

            try
            {
                /* Ensure the source exists. */
                if (!EventLog.SourceExists(ServiceName))
                {
                    // Creating an event source needs administrative rights; any failure here is
                    // swallowed with the rest of this block.
                    EventLog.CreateEventSource(ServiceName, "Application");
                }

                /* Valid types are Error, FailureAudit, Information, SuccessAudit, and Warning. */
                switch (logType)
                {
                    // Critical has no event log entry type, so it is written as Error.
                    case TraceEventType.Critical:
                    case TraceEventType.Error:
                        EventLog.WriteEntry(ServiceName, message, EventLogEntryType.Error);
                        break;
                    case TraceEventType.Warning:
                        EventLog.WriteEntry(ServiceName, message, EventLogEntryType.Warning);
                        break;
                    default:
                        EventLog.WriteEntry(ServiceName, message, EventLogEntryType.Information);
                        break;
                }
            }
            catch (Exception)
            {
                /* Do not throw the exception. */
            }
        }
    }
}
